/*
 * Adds Grid extension methods that append row or column definitions in bulk. Each extension form
 * forwards to a static overload taking the grid last. Those overloads either repeat one absolute
 * size num times or map an int array to star weights. A size or weight of zero becomes an Auto row
 * or column.
 */
using Xamarin.Forms;

namespace SolnoVio.Implementations
{
    public static class BuilderExtension
    {
        /// <summary>
        /// Defaults add a single Auto row when called with no arguments.
        /// </summary>
        public static void Grid_AddRows(this Grid grid, float height = 0, int num = 1) => Grid_AddRows(height, num, grid);
        public static void Grid_AddRows(this Grid grid, int[] data) => Grid_AddRows(data, grid);
        public static void Grid_AddColums(this Grid grid, int[] data) => Grid_AddColums(data, grid);
        public static void Grid_AddColums(this Grid grid, float width, int num = 1) => Grid_AddColums(width, num, grid);

        public static void Grid_AddRows(float height,int num, Grid grid) {
            // A num of zero or less adds nothing.
            for (int i=0;i<num;i++) {
                RowDefinition row;
                // Only a positive height gives a fixed size; zero or negative falls back to Auto.
                if (height > 0)
                    row = new RowDefinition { Height = new GridLength(height, GridUnitType.Absolute) };
                else
                    row = new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) };
                grid.RowDefinitions.Add(row);
            }
        }

        public static void Grid_AddRows(int[] data, Grid grid)
        {
            // A null array throws when data.Length is read.
            for (int i = 0; i < data.Length; i++)
            {
                RowDefinition row;
                // Nonzero values are star weights sharing the space left after Auto rows, e.g. {1,
                // 0, 2} gives a third, an Auto row, then two thirds.
                if (data[i] != 0)
                    row = new RowDefinition { Height = new GridLength(data[i], GridUnitType.Star) };
                else
                    row = new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) };
                grid.RowDefinitions.Add(row);
            }
        }

        public static void Grid_AddColums(int[] data, Grid grid)
        {
            for (int i = 0; i < data.Length; i++)
            {
                ColumnDefinition column;
                // Same mapping as rows, e.g. {2, 1} splits the width two thirds to one third.
                if (data[i] != 0)
                    column = new ColumnDefinition { Width = new GridLength(data[i], GridUnitType.Star) };
                else
                    column = new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) };
                grid.ColumnDefinitions.Add(column);
            }
        }

        public static void Grid_AddColums(float width, int num, Grid grid)
        {
            for (int i = 0; i < num; i++)
            {
                ColumnDefinition column;
                // Only a positive width gives a fixed size; zero or negative falls back to Auto.
                if (width > 0)
                    column = new ColumnDefinition { Width = new GridLength(width, GridUnitType.Absolute) };
                else
                    column = new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) };
                grid.ColumnDefinitions.Add(column);
            }
        }
    }

}
