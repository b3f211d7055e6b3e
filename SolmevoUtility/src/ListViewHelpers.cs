/*
 * ListView keyboard helpers: jump to the first item starting with a typed character, and map
 * editing keys to add, edit and delete callbacks.
 */
using System;
using System.Windows.Forms;

namespace Solmevo.Utility {
	public static class ListViewHelpers {

		// Delegate argument that will be passed to handleEditingKeys
		public delegate void EditingFunctionDelegate();

		public static bool incrementalSearch(ListView lv, char keyChar) {
			foreach (ListViewItem lvi in lv.Items) {
				string itemName = lvi.Text.ToLower();

				// Item text is lowercased but keyChar is not, so only a lowercase keyChar can
				// match. The first match in list order wins.
				if (itemName.Length > 0 && itemName[0] == keyChar) {
					lv.SelectedItems.Clear();
					lvi.Selected = true;
					lvi.Focused = true;
					return true;
				}
			}

			return false;
		}


        /// <summary>
        /// Delete or numpad minus deletes, Insert or numpad plus adds, and Enter edits. It returns
        /// true only for these keys. Only the delegate for the pressed key is called, and it must
        /// not be null.
        /// </summary>
        public static bool handleEditingKeys(Keys keyCode, EditingFunctionDelegate addFunc, EditingFunctionDelegate editFunc, EditingFunctionDelegate deleteFunc) {
            bool rv = false;

            switch (keyCode) {
                case Keys.Delete:
                case Keys.Subtract:
                    rv = true;
                    deleteFunc();
                    break;

                case Keys.Insert:
                case Keys.Add:
                    rv = true;
                    addFunc();
                    break;

                case Keys.Return: // Enter
                    rv = true;
                    editFunc();
                    break;
            }

            return rv;
        }
    }
}
