/*
 * Starts the application: runs MyFunction.BukaData and then BukaTabelConfig, leaving with a
 * message box as soon as either returns false, so the main window only opens after both succeed;
 * then it sets the default gudang and keeps the main form in FormRegistry.Main.
 */
using System;
using System.Windows.Forms;
using Bravivia;

namespace RallaRen
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (!MyFunction.BukaData())
            {
                MessageBox.Show("Database tidak dapat dibuka: " + MyDB.DBServer + ":" + MyDB.DBPath, Variables.AppName);
                return;
            }
            if (!MyFunction.BukaTabelConfig())
            {
                MessageBox.Show("Konfigurasi perusahaan tidak dapat dibaca dari database.", Variables.AppName);
                return;
            }
            MyFunction.SettingDefaultGudang();
            FormRegistry.Main = new frmMain();
            Application.Run(FormRegistry.Main);
        }
    }
}
