/*
 * Compares a multi-select list's current picks with a baseline saved in view state, reporting
 * items picked or unpicked since. Setting values rebaselines at once, and all queries share one
 * item filter.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;

namespace SCS.Web.UI.WebControls
{
	/// <summary>
	/// A list box of several picks that keeps a baseline selection in view state, so that the items
	/// added and removed since that baseline can be reported.
	/// </summary>
	public class PickList : ListBox
	{
		public PickList()
		{
			this.SelectionMode = ListSelectionMode.Multiple;
		}

		public void SetSelectedValues(params object[] values)
		{
			List<string> wanted = new List<string>();

			foreach (object value in values)
			{
				wanted.Add(value.ToString());
			}

			foreach (ListItem item in this.Items)
			{
				// Compares by each value's string form, and items not wanted are deselected.
				item.Selected = wanted.Contains(item.Value);
			}

			// Rebaselining here leaves the added and removed lists empty until the selection
			// changes.
			this.BaselineValues();
		}

		public void BaselineValues()
		{
			List<string> values = new List<string>();

			foreach (ListItem item in this.GetSelectedItems())
			{
				values.Add(item.Value);
			}

			this.ViewState["BaselineValues"] = values.ToArray();
		}

		public List<ListItem> GetSelectedItems()
		{
			return this.FindItems(item => item.Selected);
		}

		public List<ListItem> GetAddedItems()
		{
			string[] baseline = this.GetBaseline();
			// With baseline {a,b} and selection {b,c}, this gives c and the removed list gives a.
			return this.FindItems(item => item.Selected && Array.IndexOf(baseline, item.Value) < 0);
		}

		public List<ListItem> GetRemovedItems()
		{
			string[] baseline = this.GetBaseline();
			return this.FindItems(item => !item.Selected && Array.IndexOf(baseline, item.Value) >= 0);
		}

		private string[] GetBaseline()
		{
			// Without a stored baseline, every selected item counts as added.
			return (string[])this.ViewState["BaselineValues"] ?? new string[0];
		}

		private List<ListItem> FindItems(Predicate<ListItem> match)
		{
			List<ListItem> found = new List<ListItem>();

			foreach (ListItem item in this.Items)
			{
				if (match(item))
				{
					found.Add(item);
				}
			}

			return found;
		}
	}
}
