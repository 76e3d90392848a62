/*
 * Declares a private two-member language enum inside the recipe editing form.
 */
using System.Windows.Forms;


namespace HCDatabaseEditor
{
    public partial class RecipeEditForm : Form
    {

        /// <summary>
        /// RestOfTheworld is first, so it is the enum's default value.
        /// </summary>
        private enum language {RestOfTheworld, American }


    }
}
