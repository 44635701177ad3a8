// Stand-in for DataGridPrint.Print.PrinterClass, outside code that no registry serves. velleTo only
// declares it and calls Print(Graphics) from a page handler that nothing wires, so it prints
// nothing and reports that no page remains.
using System.Drawing;

namespace DataGridPrint.Print
{
    public class PrinterClass
    {
        /// <summary>Draws the next page; true while more pages remain.</summary>
        public bool Print(Graphics g)
        {
            return false;
        }
    }
}
