/*
 * Defines an empty placeholder class and a plain data holder for a header column, which keeps a
 * caption, a width, an optional image and a list of sub-columns behind get/set properties that do
 * no checking.
 */
namespace example
{
    public class EmptyClass
    {
        public EmptyClass()
        {
        }
    }
    public class TopHeaderColumn
    {
        /// <summary>
        /// The constructor makes this an empty list, but the setter can replace it with any list or
        /// null, and its items are untyped objects.
        /// </summary>
        private System.Collections.ArrayList columnCollection;
        private string caption;
        private int width;        
        /// <summary>
        /// Stays null until set, so readers must handle a column with no image.
        /// </summary>
        private System.Drawing.Image image=null;
        public TopHeaderColumn()
        {
            columnCollection = new System.Collections.ArrayList();
        }
        public System.Collections.ArrayList ColumnCollection
        {
            get
            {
                return columnCollection;
            }
            set
            {
                columnCollection = value;
            }

        }
        public string Caption
        {
            get
            {
                return caption;
           }
            set
            {
                caption = value;

            }

        }
        public int Width
        {
            set
            {
                width=value;
            }
            get
            {
                return width;
            }
        }
        public System.Drawing.Image Image
        {
            set
            {
                image=value;
            }
            get
            {
                return image;
            }
        }



    }
}
