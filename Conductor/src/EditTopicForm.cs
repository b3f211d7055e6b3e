/*
 * A modal dialog for entering a note's name and rich-text body. Callers show it with add or edit,
 * then read name, text (RTF) and plainText once it returns DialogResult.OK. Toolbar buttons and
 * context-menu items call the RichTextBox directly or through small helpers that change the
 * current selection. Most helpers, the Load handler, entering the editor and each selection change
 * then call updateToolbar, so the check and enabled states follow the caret. Both openFileDialog
 * and colourDialog are shared between two uses each, and loadFile and insertPicture each rewrite
 * the file filter before showing the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Solmevo.Utility;

namespace Conductor
{
	public partial class EditTopicForm : Form
	{
		public EditTopicForm()
		{
			InitializeComponent();

			AppTheme.SetThemeFont(this);
			topicEdit.ShortcutsEnabled = true;
		}

		/// <summary>
		/// The name is trimmed, so a name of only spaces reads as "" and counts as missing in both
		/// the Load handler and okBttn_Click.
		/// </summary>
		public string name
		{
			get { return nameEdit.Text.Trim(); }
		}

		/**
		 * Get the formatted (RTF) text
		 */
		public string text
		{
			// Returns the whole body as RTF markup, the same form that edit expects in topic.text.
			get { return topicEdit.Rtf; }
		}

		/**
		 * Get the plain text (no formatting)
		 */
		public string plainText
		{
			get { return topicEdit.Text; }
		}

		public DialogResult add( IWin32Window parent )
		{
			pictureBox.Image = Properties.Resources.add_topic;
			Text = Properties.Resources.cap_AddTopic;

			return ShowDialog( parent );
		}

		/// <summary>
		/// The topic's text goes straight into Rtf, so it must hold valid RTF markup; plain text
		/// belongs in plainText only.
		/// </summary>
		public DialogResult edit( IWin32Window parent, TopicInfo topic )
		{
			nameEdit.Text = topic.name;
			topicEdit.Rtf = topic.text;

			return ShowDialog( parent );
		}

		private void EditTopicForm_Load( object sender, EventArgs e )
		{
			// Puts the caret where the user most likely starts: the name box for a new note with
			// no name, and the body when a name is already filled in.
			if ( name == "" )
				nameEdit.Focus();
			else
				topicEdit.Focus();

			updateToolbar();
		}

		private void topicEdit_Enter( object sender, EventArgs e )
		{
			updateToolbar();
		}

		private void okBttn_Click( object sender, EventArgs e )
		{
			// okBttn has no DialogResult of its own, so the dialog closes only when this handler
			// sets one. An empty name shows an error and leaves the form open.
			if ( name == "" )
			{
				Dialogs.error( Properties.Resources.err_TopicNameRequired, nameEdit );
				return;
			}

			DialogResult = DialogResult.OK;
		}

		private void loadBttn_Click( object sender, EventArgs e )
		{
			loadFile();
		}

		private void undoBttn_Click( object sender, EventArgs e )
		{
			topicEdit.Undo();
		}

		private void redoBttn_Click( object sender, EventArgs e )
		{
			topicEdit.Redo();
		}

		private void boldBttn_Click( object sender, EventArgs e )
		{
			toggleSelectedTextBold();
		}

		private void italicBttn_Click( object sender, EventArgs e )
		{
			toggleSelectedTextItalic();
		}

		private void underlineBttn_Click( object sender, EventArgs e )
		{
			toggleSelectedTextUnderlined();
		}

		private void topicEdit_SelectionChanged( object sender, EventArgs e )
		{
			updateToolbar();
		}

		private void fontBttn_Click( object sender, EventArgs e )
		{
			setSelectedTextFont();
		}

		private void leftJustBttn_Click( object sender, EventArgs e )
		{
			setAlignment( HorizontalAlignment.Left );
		}

		private void centreJustBttn_Click( object sender, EventArgs e )
		{
			setAlignment( HorizontalAlignment.Center );
		}

		private void rightJustBttn_Click( object sender, EventArgs e )
		{
			setAlignment( HorizontalAlignment.Right );
		}

		private void undoItem_Click( object sender, EventArgs e )
		{
			topicEdit.Undo();
		}

		private void redoItem_Click( object sender, EventArgs e )
		{
			topicEdit.Redo();
		}

		private void cutItem_Click( object sender, EventArgs e )
		{
			topicEdit.Cut();
		}

		private void copyItem_Click( object sender, EventArgs e )
		{
			topicEdit.Copy();
		}

		private void pasteItem_Click( object sender, EventArgs e )
		{
			topicEdit.Paste();
		}

		private void deleteItem_Click( object sender, EventArgs e )
		{
			// Clearing SelectedRtf removes the selection without touching the clipboard, unlike
			// Cut.
			topicEdit.SelectedRtf = "";
		}

		private void selectAllItem_Click( object sender, EventArgs e )
		{
			topicEdit.SelectAll();
		}

		private void topicContextMenu_Opening( object sender, System.ComponentModel.CancelEventArgs e )
		{
			updateContextMenuStates();
		}

		private void highlightBttn_Click( object sender, EventArgs e )
		{
			setHighlightColour();
		}

		private void bulletBttn_Click( object sender, EventArgs e )
		{
			toggleSelectedTextBullet();
		}

		private void indentBttn_Click( object sender, EventArgs e )
		{
			increaseSelectedTextIndent();
		}

		private void outdentBttn_Click( object sender, EventArgs e )
		{
			decreaseSelectedTextIndent();
		}

		private void pictureBttn_Click( object sender, EventArgs e )
		{
			insertPicture();
		}

		private void setFontColourItem_Click( object sender, EventArgs e )
		{
			setSelectedTextColor();
		}

		private void loadFile()
		{
			// The filter must be set here because insertPicture replaces it with image types, and
			// the designer's wider filter is overwritten the first time either method runs.
			openFileDialog.Filter = "RTF Files (*.rtf)|*.rtf";
			if ( openFileDialog.ShowDialog( this ) == DialogResult.OK )
			{
				try
				{
					// With no stream type given, LoadFile expects an RTF file; any failure is
					// reported against the editor instead of being thrown.
					topicEdit.LoadFile( openFileDialog.FileName );
				}
				catch
				{
					Dialogs.error( Properties.Resources.err_CannotLoadTopicFromFile, topicEdit );
				}
			}
		}

		private void updateToolbar()
		{
			// SelectionFont is null when the selection mixes fonts, and then all three style
			// buttons show as unchecked.
			Font font = topicEdit.SelectionFont;

			boldBttn.Checked = ( font != null && font.Bold );
			italicBttn.Checked = ( font != null && font.Italic );
			underlineBttn.Checked = ( font != null && font.Underline );

			undoBttn.Enabled = topicEdit.CanUndo;
			redoBttn.Enabled = topicEdit.CanRedo;

			leftJustBttn.Checked = ( topicEdit.SelectionAlignment == HorizontalAlignment.Left );
			rightJustBttn.Checked = ( topicEdit.SelectionAlignment == HorizontalAlignment.Right );
			centreJustBttn.Checked = ( topicEdit.SelectionAlignment == HorizontalAlignment.Center );

			bulletBttn.Checked = topicEdit.SelectionBullet;

			// Outdent is enabled only while the indent is above zero, so the button cannot take an
			// indent of 0 below zero.
			outdentBttn.Enabled = topicEdit.SelectionIndent > 0;
		}

		private void updateContextMenuStates()
		{
			undoItem.Enabled = topicEdit.CanUndo;
			redoItem.Enabled = topicEdit.CanRedo;

			cutItem.Enabled = topicEdit.SelectionLength > 0;
			copyItem.Enabled = topicEdit.SelectionLength > 0;
			deleteItem.Enabled = topicEdit.SelectionLength > 0;
			selectAllItem.Enabled = topicEdit.CanSelect;

			// used the following to find which formats are available on the clipboard
			string[] f = Clipboard.GetDataObject().GetFormats();
			// Paste is enabled as soon as any one clipboard format is one the editor can paste; an
			// empty clipboard leaves it disabled.
			bool b = false;
			foreach ( string fs in f )
			{
				if ( topicEdit.CanPaste( DataFormats.GetFormat( fs ) ) )
				{
					b = true;
					break;
				}
			}
			pasteItem.Enabled = b;
		}

		private void toggleSelectedTextBold()
		{
			// Nothing happens when the selection has mixed fonts. Otherwise only the bold bit
			// changes, so Bold|Italic becomes Italic and Italic becomes Bold|Italic. The italic
			// and underline toggles below work the same way.
			Font fontToApply = topicEdit.SelectionFont;

			if ( fontToApply == null )
				return;

			if ( fontToApply.Bold )
				fontToApply = new Font( fontToApply, fontToApply.Style & ~FontStyle.Bold );
			else
				fontToApply = new Font( fontToApply, fontToApply.Style | FontStyle.Bold );

			topicEdit.SelectionFont = fontToApply;
			updateToolbar();
		}

		private void toggleSelectedTextItalic()
		{
			Font fontToApply = topicEdit.SelectionFont;

			if ( fontToApply == null )
				return;

			if ( fontToApply.Italic )
				fontToApply = new Font( fontToApply, fontToApply.Style & ~FontStyle.Italic );
			else
				fontToApply = new Font( fontToApply, fontToApply.Style | FontStyle.Italic );

			topicEdit.SelectionFont = fontToApply;
			updateToolbar();
		}

		private void toggleSelectedTextUnderlined()
		{
			Font fontToApply = topicEdit.SelectionFont;

			if ( fontToApply == null )
				return;

			if ( fontToApply.Underline )
				fontToApply = new Font( fontToApply, fontToApply.Style & ~FontStyle.Underline );
			else
				fontToApply = new Font( fontToApply, fontToApply.Style | FontStyle.Underline );

			topicEdit.SelectionFont = fontToApply;
			updateToolbar();
		}

		private void setSelectedTextFont()
		{
			// The dialog is seeded with the current font and colour. updateToolbar runs even after
			// Cancel, when it only refreshes the existing state.
			fontDialog.Font = topicEdit.SelectionFont;
			fontDialog.Color = topicEdit.SelectionColor;
			if ( fontDialog.ShowDialog( this ) == DialogResult.OK )
			{
				topicEdit.SelectionFont = fontDialog.Font;
				topicEdit.SelectionColor = fontDialog.Color;
			}
			updateToolbar();
		}

		private void setAlignment( HorizontalAlignment align )
		{
			topicEdit.SelectionAlignment = align;
			updateToolbar();
		}

		private void setHighlightColour()
		{
			// Highlight and text colour share colourDialog, so each call seeds it from the
			// matching selection property first.
			colourDialog.Color = topicEdit.SelectionBackColor;
			if ( colourDialog.ShowDialog( this ) == DialogResult.OK )
				topicEdit.SelectionBackColor = colourDialog.Color;
		}

		private void setSelectedTextColor()
		{
			colourDialog.Color = topicEdit.SelectionColor;
			if ( colourDialog.ShowDialog( this ) == DialogResult.OK )
				topicEdit.SelectionColor = colourDialog.Color;
		}

		private void toggleSelectedTextBullet()
		{
			topicEdit.SelectionBullet = !topicEdit.SelectionBullet;
			updateToolbar();
		}

		private void increaseSelectedTextIndent()
		{
			// SelectionIndent is measured in pixels, and each step is 20. For example, two indents
			// take 0 to 40, and two outdents take it back to 0.
			topicEdit.SelectionIndent += 20;
		}

		private void decreaseSelectedTextIndent()
		{
			topicEdit.SelectionIndent -= 20;
		}

		private void insertPicture()
		{
			// The picture reaches the editor through the clipboard. The bitmap is placed there and
			// pasted as Bitmap format, then the user's earlier clipboard object is put back. The
			// restore runs after the catch, so it happens on success and on failure alike.
			openFileDialog.Filter = "Image Files (*.bmp,*.jpg,*.png)|*.jpg;*.png;*.bmp";
			if ( openFileDialog.ShowDialog( this ) == DialogResult.OK )
			{
				// we need to save the clipboard contents and restore it later
				IDataObject oldClipboardData = Clipboard.GetDataObject();

				// copy the contents of the image file over to the clipboard
				try
				{
					Clipboard.SetDataObject( new System.Drawing.Bitmap( openFileDialog.FileName ) );
					DataFormats.Format format = DataFormats.GetFormat( DataFormats.Bitmap );
					topicEdit.Paste( format );
				}
				catch
				{
					Dialogs.error( Properties.Resources.err_CannotLoadImageFromFile, topicEdit );
				}

				// restore the clipboard contents
				Clipboard.SetDataObject( oldClipboardData );
			}
		}
	}
}
