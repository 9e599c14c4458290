/*
 * Callback signature taking a drop's drag arguments and a two-dimensional control array.
 */
using System.Windows;
using System.Windows.Controls;

namespace De.TorstenMandelkow.MetroChart
{
    public delegate void OnDropForGridDelegate(DragEventArgs e, Control[,] ArrayControlReorder_in);
}
