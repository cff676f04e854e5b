/*
 * Binds six books to a pick list on the first request, using BookId as the value and BookName as
 * the text, and preselects two of them. A button click reports the pick list's selected, added and
 * removed items as three HTML lists appended to one literal. After reporting, the click handler
 * calls BaselineValues on the pick list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SCS.Web.UI.WebControls;

namespace Pick_List_Test
{
	public class _Default : System.Web.UI.Page
	{
		protected HtmlForm form1;
		protected PickList PickList1;
		protected Literal Literal1;
		protected Button Button1;

		protected void Page_Load(object sender, EventArgs e)
		{
			// The data table is built and bound only when the request is not a postback, so a
			// button click leaves the pick list unbound here.
			if (!this.Page.IsPostBack)
			{
				DataTable books = new DataTable();
				books.Columns.Add(new DataColumn("BookId", typeof(System.Int16)));
				books.Columns.Add(new DataColumn("BookName", typeof(System.String)));
				books.Rows.Add(1, "The Partner");
				books.Rows.Add(2, "The Firm");
				books.Rows.Add(3, "The Pelican Brief");
				books.Rows.Add(4, "The Chamber");
				books.Rows.Add(5, "The Broker");
				books.Rows.Add(6, "A Painter House");
				this.PickList1.DataSource = books;
				this.PickList1.DataTextField = "BookName";
				this.PickList1.DataValueField = "BookId";
				this.PickList1.DataBind();
				// Values 3 and 4 are BookId values, so "The Pelican Brief" and "The Chamber" are
				// selected initially.
				this.PickList1.SetSelectedValues(3, 4);
			}
		}

		private void WriteSelectedItems()
		{
			string s = "<b>Selected Items</b><br><ul>";

			foreach (ListItem item in this.PickList1.GetSelectedItems())
			{
				s += "<li>" + item.Text + ", Value = " + item.Value + "</li>";
			}

			s += "</ul><br/><br/>";
			// The literal is appended to, not overwritten, so each writer adds its own section
			// after the previous one.
			this.Literal1.Text += s;
		}

		private void WriteAddedItems()
		{
			string s = "<b>Added Items</b><br><ul>";

			foreach (ListItem item in this.PickList1.GetAddedItems())
			{
				s += "<li>" + item.Text + ", Value = " + item.Value + "</li>";
			}

			s += "</ul><br/><br/>";
			this.Literal1.Text += s;
		}

		private void WriteRemovedItems()
		{
			string s = "<b>Removed Items</b><br><ul>";

			foreach (ListItem item in this.PickList1.GetRemovedItems())
			{
				s += "<li>" + item.Text + ", Value = " + item.Value + "</li>";
			}

			s += "</ul><br/><br/>";
			this.Literal1.Text += s;
		}

		protected void Button1_Click(object sender, EventArgs e)
		{
			// The sections are written in order: selected, added, removed.
			this.WriteSelectedItems();
			this.WriteAddedItems();
			this.WriteRemovedItems();
			// Called last, after the three lists have already been turned into HTML.
			this.PickList1.BaselineValues();
		}
	}
}
