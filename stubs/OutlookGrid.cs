// Stand-in for the OutlookStyleControls grid, which no registry serves here. It holds only the
// members that küchen-fuchs calls: a DataGridView whose Sort(IComparer) orders the rows and puts a
// group header row before each run of rows with the same value in GroupTemplate.Column; a click on
// a header collapses or expands its group.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace OutlookStyleControls
{
	public class OutlookgGridDefaultGroup : ICloneable
	{
		protected DataGridViewColumn column;
		protected object val;
		protected bool collapsed;
		protected string text;
		protected int height;
		protected int itemCount;

		public virtual string Text
		{
			get { return string.Format("{0}: {1} ({2})", column.HeaderText, val, itemCount); }
			set { text = value; }
		}

		public object Value
		{
			get { return val; }
			set { val = value; }
		}

		public DataGridViewColumn Column
		{
			get { return column; }
			set { column = value; }
		}

		public bool Collapsed
		{
			get { return collapsed; }
			set { collapsed = value; }
		}

		public int ItemCount
		{
			get { return itemCount; }
			set { itemCount = value; }
		}

		public virtual object Clone()
		{
			OutlookgGridDefaultGroup group = new OutlookgGridDefaultGroup();
			group.column = column;
			group.val = val;
			group.collapsed = collapsed;
			group.text = text;
			group.height = height;
			return group;
		}
	}

	public class OutlookGridRow : DataGridViewRow
	{
		public bool IsGroupRow { get; set; }

		public OutlookgGridDefaultGroup Group { get; set; }
	}

	public class OutlookGrid : DataGridView
	{
		public OutlookgGridDefaultGroup GroupTemplate { get; set; }

		public Image CollapseIcon { get; set; }

		public Image ExpandIcon { get; set; }

		/// <summary>Drops the grid's data source, columns and rows.</summary>
		public void BindData(object dataSource, string dataMember)
		{
			DataSource = dataSource;
			DataMember = dataMember ?? string.Empty;
			Rows.Clear();
			Columns.Clear();
		}

		/// <summary>Sorts the data rows with the comparer and groups them by GroupTemplate.Column.</summary>
		public new void Sort(IComparer comparer)
		{
			List<OutlookGridRow> dataRows = new List<OutlookGridRow>();
			foreach (DataGridViewRow row in Rows)
			{
				OutlookGridRow outlookRow = row as OutlookGridRow;
				if (outlookRow != null && !outlookRow.IsGroupRow)
					dataRows.Add((OutlookGridRow)outlookRow.Clone());
			}
			dataRows.Sort(comparer.Compare);
			Rows.Clear();

			OutlookgGridDefaultGroup group = null;
			foreach (OutlookGridRow row in dataRows)
			{
				if (GroupTemplate != null && GroupTemplate.Column != null)
				{
					object value = row.Cells[GroupTemplate.Column.Index].Value;
					if (group == null || !Equals(group.Value, value))
					{
						group = (OutlookgGridDefaultGroup)GroupTemplate.Clone();
						group.Value = value;
						OutlookGridRow header = new OutlookGridRow { IsGroupRow = true, Group = group };
						header.CreateCells(this);
						Rows.Add(header);
					}
					group.ItemCount++;
					row.Group = group;
					row.Visible = !group.Collapsed;
				}
				Rows.Add(row);
			}
		}

		protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
		{
			base.OnRowPostPaint(e);
			OutlookGridRow row = Rows[e.RowIndex] as OutlookGridRow;
			if (row == null || !row.IsGroupRow)
				return;
			Rectangle bounds = e.RowBounds;
			e.Graphics.FillRectangle(SystemBrushes.Control, bounds);
			Image icon = row.Group.Collapsed ? ExpandIcon : CollapseIcon;
			if (icon != null)
				e.Graphics.DrawImage(icon, bounds.Left + 4, bounds.Top + (bounds.Height - icon.Height) / 2);
			e.Graphics.DrawString(row.Group.Text, new Font(Font, FontStyle.Bold), SystemBrushes.ControlText, bounds.Left + 24, bounds.Top + 4);
		}

		protected override void OnCellClick(DataGridViewCellEventArgs e)
		{
			base.OnCellClick(e);
			OutlookGridRow header = e.RowIndex >= 0 ? Rows[e.RowIndex] as OutlookGridRow : null;
			if (header == null || !header.IsGroupRow)
				return;
			header.Group.Collapsed = !header.Group.Collapsed;
			foreach (DataGridViewRow row in Rows)
			{
				OutlookGridRow outlookRow = row as OutlookGridRow;
				if (outlookRow != null && !outlookRow.IsGroupRow && outlookRow.Group == header.Group)
					outlookRow.Visible = !header.Group.Collapsed;
			}
			InvalidateRow(e.RowIndex);
		}
	}
}
