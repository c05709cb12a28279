namespace Bravivia
{
    /// <summary>
    /// Costing methods, stored as ints in INVENTORY.METODEHPP.
    /// </summary>
    enum Saldo
    {
        AVERAGE = 0,
        FIFO = 1,
        LIFO = 2,
        WEIGHTED = 3
    }
}
