//
// GridHelper for DataGridView control.

using System;
using System.Windows.Forms;

namespace Conductor {
    internal class GridHelper {
        /// <summary>Paints a tick into a check box column. Used by the DataGridView paint() method.</summary>
        /// <param name="e">Specifies the event arguments from DataGridView.</param>
        /// <param name="tick">Sets the tick in the box.</param>
        public static void paintGridCellTick(DataGridViewCellPaintingEventArgs e, Boolean tick) {
            // See https://msdn.microsoft.com/en-us/library/system.windows.forms.datagridviewcellpaintingeventargs_events(v=vs.110).aspx
            e.PaintBackground(e.ClipBounds, true);

            // Position the highset priority check box tick image in centre of grid cell.
            int x = (e.CellBounds.Left + (e.CellBounds.Width/2)) - (Properties.Resources.BlackTick16.Width/2);
            // The extra -1 lifts the tick one pixel above true centre. Example: Top 100, Height
            // 20, 16-pixel image gives y = 100 + 10 - 8 - 1 = 101.
            int y = (e.CellBounds.Top + (e.CellBounds.Height/2)) - (Properties.Resources.BlackTick16.Height/2) - 1;

            // When tick is false only the background is painted, leaving an empty cell.
            if (tick) {
                e.Graphics.DrawImageUnscaled(Properties.Resources.BlackTick16, x, y);
            }

            // Marks the cell as painted so the grid skips its default painting, which would draw
            // over the tick.
            e.Handled = true;
        }


    }
}
