/*
 * Conversion helpers that never throw: failed or empty input converts to 0, and null converts to
 * "".
 */
using System;

namespace Bravivia
{
    class MyConvert
    {
        public static double ToDouble(string x)
        {  //convert to double dengan penanganan error 
            try
            {
                if (x == "" || x == null) { return 0; }
                return Convert.ToDouble(x);
            }
            catch (Exception )
            {
                return 0;
            }



        }

        public static Int32 ToInt32(object x)
        {//convert to int dengan penanganan error 
            try
            {
                // A null x fails on x.ToString(), and the catch turns that into 0. Text such as
                // "12.5" fails to parse and also gives 0.
                if (x.ToString() == "" || x == null) { return 0; }
                return Convert.ToInt32(x);
            }
            catch (Exception )
            {
                return 0;
            }
        }

        public static string ToStr(object x)
        {
            string returnString = "";
            if (x == null)
            {
                returnString = "";
            }
            else
            {
                returnString = x.ToString();
            }
            return returnString;
        }
    }
}
