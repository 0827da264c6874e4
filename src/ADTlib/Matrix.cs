/*
 * Stores a two-dimensional grid as a list of row arrays and prints it as an aligned table. The
 * indexer takes a column x and a row y, so m[x, y] reads matrix[y][x]. display builds padded text
 * for each column from getColumn, then writes it out row by row.
 */
namespace ADTlib
{
    public class Matrix<T>
    {    
        private List<T[]> matrix = new List<T[]>();
        public int width; public int height;
        public Matrix(int width,int height){
            this.width = width; this.height = height;
            for(int i = 0; i < height; i++){
                matrix.Add(new T[width]);
            }
        }
        /// <summary>
        /// y defaults to -1, which is not a valid row, so both indices must be given.
        /// </summary>
        public T this[int x, int y = -1]{
            get{return matrix[y][x];}
            set{matrix[y][x] = value;}
        }
        public T[] getRow(int y){
            // Returns the row array itself, so writes through it change the matrix.
            return matrix[y];
        }
        public T[] getColumn(int x){
            T[] final = new T[height];
            for(int i = 0; i < height; i++){
                for(int j = 0; j < width; j++){
                    if(j == x){
                        final[i] = matrix[i][j];
                    }
                }
            }
            return final;
        }

        /// <summary>
        /// Expects a square matrix with one label per row and column, and pads each column to its
        /// longest value. For example, values 0, 12, 7 under label a become "0   ", "12  ", "7   "
        /// with header "a   ". These line up when labels are one character.
        /// </summary>
        public void display(string[] axis){
            Console.Write("\n");
            string[] headerLengths = new string[axis.Length];
            List<string[]> columns = new List<string[]>();
            for(int i = 0; i < axis.Length; i++){
                T[] column = getColumn(i);
                int longestIndex = 0;

                for(int j = 1; j < column.Length; j++){
                    if (column[j]!.ToString()!.Length > column[longestIndex]!.ToString()!.Length){
                        longestIndex = j;
                    }
                }
                string length = axis[i];
                // The label is padded by the widest value's length minus one, which assumes a
                // one-character label.
                for(int j = 0; j < column[longestIndex]!.ToString()!.Length-1; j++){
                    length += " ";
                }
                string[] newColumn = new string[column.Length];
                
                for(int j = 0; j < column.Length; j++){
                    string number = column[j]!.ToString()!;
                    while(number.Length != column[longestIndex]!.ToString()!.Length){
                        number += " ";
                    }
                    newColumn[j] = number + "  ";
                }
                columns.Add(newColumn);
                headerLengths[i] = length + "  ";
            }
            Console.Write("  ");
            for(int i = 0; i < columns.Count(); i++){
                Console.Write(headerLengths[i]);
            }   
            Console.Write("\n");
            Console.Write("\n");

            for(int i = 0; i < columns.Count(); i++){
                // Printed row i takes element i of every column, so the cell under header j is
                // this[j, i].
                Console.Write(axis[i] + " ");
                for(int j = 0; j < columns.Count(); j++){
                    Console.Write(columns[j][i]);
                }
                Console.Write("\n");
                Console.Write("\n");
            }
        }
    }
}
