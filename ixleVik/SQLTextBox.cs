/*
 * Colours SQL keywords blue and brackets dark red across the whole text, redoing the pass on every
 * text change. FormatText saves the caret position, resets all text to the base font in black,
 * then calls ChangeStyle once per keyword; ChangeStyle selects each match and makes it bold and
 * coloured. The caret is restored with an empty selection at the end.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace ixleVik
{
	public class SQLTextBox : System.Windows.Forms.RichTextBox
	{
		/// <summary> 
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Bold font shared by every match; the text keeps a reference to it, so it lives until Dispose.
		/// </summary>
		private Font boldFont;
		
		[DllImport("user32", EntryPoint="SendMessage")]
		extern static int SendMessage(IntPtr hwnd, int wMsg, int wParam, IntPtr lParam); 
		
		/// <summary>
		/// When false, FormatText stops after the reset, leaving all text black in the base font.
		/// </summary>
		public bool IsFormat = true;

		public SQLTextBox()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				if (boldFont != null)
				{
					boldFont.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Code généré par le Concepteur de composants
		/// <summary> 
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
		/// <summary>
		/// Find without MatchCase ignores case, so "SELECT" and "Select" are both coloured. Single
		/// characters are searched without the whole-word flag, so every bracket is caught. Longer
		/// strings match only whole words, so "on" inside "constraint" stays uncoloured.
		/// </summary>
		private void ChangeStyle(string text,Color color)
		{
			int index;
			if(text.Length==1)
			{
				index=Find(text,0,-1,RichTextBoxFinds.None);
			}
			else
			{
				index=Find(text,0,-1,RichTextBoxFinds.WholeWord);
			}

			if(boldFont==null||boldFont.Name!=this.Font.Name||boldFont.Size!=this.Font.Size)
			{
				boldFont=new Font(this.Font.Name,this.Font.Size,FontStyle.Bold);
			}
			while(index>=0)
			{
				Select(index,text.Length);
				SelectionColor=color;
				SelectionFont=boldFont;
				index++;
				if(index+text.Length >Text.Length)
				{
					break;
				}
				if(text.Length==1)
				{
					index=Find(text,index,-1,RichTextBoxFinds.None);
				}
				else
				{
					index=Find(text,index,-1,RichTextBoxFinds.WholeWord);
				}
			}
		}
		public void FormatText()
		{
			ResumeLayout();
			// Message 11 is sent here with wParam 0, and with wParam 1 on both return paths, so
			// every exit pairs the two sends.
			SendMessage(this.Handle,11,0,IntPtr.Zero);
			int caret=SelectionStart;
			SelectAll();
			SelectionFont=this.Font;
			SelectionColor=Color.Black;
			if(!IsFormat)
			{
				Select(caret,0);
				SendMessage(this.Handle,11,1,IntPtr.Zero);
				Refresh();
				return;
			}
			Select(caret,0);
			Color c=Color.Blue;
			ChangeStyle("select",c);
			ChangeStyle("from",c);
			ChangeStyle("inner",c);
			ChangeStyle("left",c);
			ChangeStyle("right",c);
			ChangeStyle("join",c);
			ChangeStyle("on",c);
			ChangeStyle("as",c);
			ChangeStyle("union",c);
			ChangeStyle("where",c);
			ChangeStyle("and",c);
			ChangeStyle("or",c);
			ChangeStyle("not",c);
			ChangeStyle("group by",c);
			ChangeStyle("having",c);
			ChangeStyle("update",c);
			ChangeStyle("set",c);
			ChangeStyle("delete",c);
			ChangeStyle("insert into",c);
			ChangeStyle("values",c);
			ChangeStyle("(",Color.DarkRed);
			ChangeStyle(")",Color.DarkRed);
			ChangeStyle("create",c);
			ChangeStyle("view",c);
			ChangeStyle("primary key",c);
			ChangeStyle("constraint",c);
			ChangeStyle("varchar",c);
			ChangeStyle("varchar2",c);
			ChangeStyle("integer",c);
			ChangeStyle("float",c);
			ChangeStyle("double",c);
			ChangeStyle("date",c);
			ChangeStyle("top",c);
			ChangeStyle("if",c);
			ChangeStyle("exists",c);
			Select(caret,0);
			// Setting the colour on the empty selection at the caret makes newly typed text black
			// instead of taking the colour of a keyword beside it.
			SelectionColor=Color.Black;
			SendMessage(this.Handle,11,1,IntPtr.Zero);
			ResumeLayout();
			Refresh();
		}
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text=value;
				if(Text!="")
				{
					FormatText();
				}
				Select(Text.Length,0);
			}
		}
		
		/// <summary>
		/// 在光标位置插入文本
		/// </summary>
		/// <param name="text">要插入的文本</param>
		public void InsertText(string text)
		{
			// Inserts at SelectionStart without removing any selected text. The caret is then
			// moved past the insertion because the Text setter leaves it at the end. For "ab" with
			// the caret at 1, inserting "X" gives "aXb" with the caret at 2.
			int caret = this.SelectionStart;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append(this.Text.Substring(0,caret));
			sb.Append(text);
			sb.Append(this.Text.Substring(caret));
			this.Text = sb.ToString();
			this.Select(caret + text.Length,0);
		}
		
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged (e);
			this.FormatText();
		}
	}
}
