/*
 * Fills a pick list with six books on the first request and preselects two of them. On a button
 * click it writes the selected, added and removed items into one literal as HTML lists, then calls
 * the pick list's BaselineValues. The three writer methods follow one pattern and share the
 * literal, so their sections appear in the order the click handler calls them.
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
	public class CSSPickList : System.Web.UI.Page
	{
		protected HtmlForm form1;
		protected PickList PickList1;
		protected Literal Literal1;
		protected Button Button1;

		protected void Page_Load(object sender, EventArgs e)
		{
			// Binding and preselection run only on the first request; postbacks such as the button
			// click skip this block.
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
				// Each item shows BookName and carries BookId as its value; for example, row 3
				// becomes text "The Pelican Brief" with value "3".
				this.PickList1.DataSource = books;
				this.PickList1.DataTextField = "BookName";
				this.PickList1.DataValueField = "BookId";
				this.PickList1.DataBind();
				// The arguments match BookId values, so "The Pelican Brief" and "The Chamber"
				// start selected.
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
			// The += appends rather than replaces, so the sections from all three writers stack in
			// one literal.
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
			this.WriteSelectedItems();
			this.WriteAddedItems();
			this.WriteRemovedItems();
			// This runs only after all three lists have been read, so the written output shows
			// what the pick list reported before this call.
			this.PickList1.BaselineValues();
		}
	}
}
