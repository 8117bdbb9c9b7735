/*
 * Collects scattered selections from a DataGridView: MultiSelectedRow gathers rows and their
 * lowest and highest grid indices, and MultiSelectCell gathers cells and their top-left corner.
 * Neither struct creates its lists, so the caller must assign them before calling Add. Being
 * structs, copies share those lists but keep separate counters and bounds.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace DataEditor
{
	struct MultiSelectedRow
	{
		public List<DataGridViewRow> selectedRowList;
		public List<int> IndexList;
		public int indexListCount;
		public int minIndex;
		public int maxIndex;
		
		/// <summary>
		/// The first row sets both bounds and overrides Reset's sentinels, and each later row can
		/// widen one of them: indices 5, 2 and 8 give a min of 2 and a max of 8.
		/// </summary>
		public void Add(DataGridViewRow Row)
		{
			if(selectedRowList.Count==0)
			{
				minIndex=Row.Index;
				maxIndex=Row.Index;
			}
			else if(minIndex>Row.Index)
			{
				minIndex=Row.Index;
			}
			else if(maxIndex<Row.Index)
			{
				maxIndex=Row.Index;
			}
			selectedRowList.Add(Row);
			indexListCount++;
			
		}
		public void Reset()
		{
			if(selectedRowList!=null){
				selectedRowList.Clear();	
			}
			if(IndexList!=null)
			{
				IndexList.Clear();	
			}
			
			indexListCount=0;
			
			minIndex=-1;
			maxIndex=65500;
			
		}
		/// <summary>
		/// Sorts IndexList in place, and returns false without touching it when no rows have been
		/// added.
		/// </summary>
		public bool Sort()
		{
			bool ret=false;
			if(selectedRowList.Count>0)
			{
				IndexList.Sort();
				ret=true;
			}
			return ret;
		}
		public bool SortReverse()
		{
			bool ret=false;
			if(Sort()==true)
			{
				IndexList.Reverse();
				ret=true;
			}
			return ret;
		}
		public DataGridViewRow GetRowByIndex(int index)
		{
			// Searches linearly by grid row index and returns a new, unattached row when nothing
			// matches.
			DataGridViewRow ret=new DataGridViewRow();
			for(int i=0;i<selectedRowList.Count;i++)
			{
				if(index==selectedRowList[i].Index)
				{
					ret=selectedRowList[i];
					break;	
				}
			}
			return ret;
		}
		
	};
	/// <summary>
	/// 乱雑に選択された複数のCellを格納する構造体
	/// </summary>
	struct MultiSelectCell
	{
		public List<DataGridViewCell>	CellList;
		public Point minCellIndexforRect;
		public Point maxCellIndexForRect;
		public bool isContainCombo;
		
		/// <summary>
		/// index is a position in CellList, not a grid index.
		/// </summary>
		public DataGridViewCell GetCellByIndex(int index)
		{
			if(CellList.Count==0)
			{
				return null;
			}
			else
			{
				return CellList[index];
			}
		}
		
		public int GetCount()
		{
			if(CellList==null)
			{
				return 0;
			}
			else
			{
				return CellList.Count;
			}
		}
		/// <summary>
		/// X is the column and Y is the row. After Reset, cells at (3,7) and (1,9) give a minimum
		/// of (1,7).
		/// </summary>
		public void Add(DataGridViewCell cell)
		{
			if(minCellIndexforRect.X>cell.ColumnIndex)
			{
				minCellIndexforRect.X=cell.ColumnIndex;	
			}
			if(minCellIndexforRect.Y>cell.RowIndex)
			{
				minCellIndexforRect.Y=cell.RowIndex;	
			}
			CellList.Add(cell);

		}
		public void Reset()
		{
			minCellIndexforRect=new Point(65500,65500);
			if(CellList!=null)
			{
				CellList.Clear();
			}
			
			isContainCombo=false;
		}
	};
}
