/*
 * A multi-select list box that shows an array of logical operators and keeps at most one selected
 * item in each of three groups: link operators, NOT operators and the rest. The items are reloaded
 * on each visibility change, with the default operator preselected. Each selection change finds
 * the newly clicked item and stores it in its group's slot. It then rebuilds the selection from
 * the slots and raises LinkedElemChanged with the current link operator.
 */
using System;
using System.Windows.Forms;

using Log;
using LoggingManager;
using IpdDataObject;

namespace LanlaVo
{
	public class LogicalOperatorListView:ListBox{
		public event LinkedElemChangedEventHandler LinkedElemChanged{ add{privateLinkedElemChanged+=value;} remove{privateLinkedElemChanged-=value;} }
		public delegate void LinkedElemChangedEventHandler(LogicalOperators.LogicalOperator _LogicalOperator);

		private event LinkedElemChangedEventHandler privateLinkedElemChanged;

		private void PerformLinkedElemChanged(LogicalOperators.LogicalOperator _LogicalOperator)
		{
			// Exceptions from handlers are swallowed, so a failing subscriber cannot stop the
			// selection rebuild.
			try{ if(privateLinkedElemChanged!=null) privateLinkedElemChanged(_LogicalOperator); } catch(Exception){}
		}

		/// <summary>
		/// Set while OnSelectedIndexChanged rewrites SelectedItems, so the nested selection events
		/// it raises return at once instead of recursing.
		/// </summary>
		private bool        working=false;
		
		/// <summary>
		/// The three slots together define the whole selection after each change.
		/// </summary>
		private object      m_NotOperatorSelected=null;
		private object      m_LastLinkedOperatorSelected=null;
		private object      m_LastNotLinkedOperatorSelected=null;

		private LogicalOperators.LogicalOperator   m_DefaultOperator=null;
		private LogicalOperators.LogicalOperator[] m_Operators=null;

		public LogicalOperatorListView()
		{
			try{
				this.SelectionMode=SelectionMode.MultiSimple;
			}catch{}
		}

        public LogicalOperators.LogicalOperator DefaultOperator
        {
			get{ return m_DefaultOperator; }
			set{ m_DefaultOperator=value; }
		}

        public LogicalOperators.LogicalOperator[] DisplayedOperators
        {
			get{ return m_Operators; }
			set{ m_Operators=value; }
		}
		public object LastNotLinkedOperatorSelected
        {
			get{ return m_LastNotLinkedOperatorSelected; }
			set{ m_LastNotLinkedOperatorSelected = value; }
		}

		public object NotOperatorSelected
        { 
			get{ return m_NotOperatorSelected; }
			set{ m_NotOperatorSelected = value; }
		}
		public object LastLinkedOperatorSelected
        { 
			get{ return m_LastLinkedOperatorSelected; }
			set{ m_LastLinkedOperatorSelected = value; }
		}
		
        protected override void OnVisibleChanged(EventArgs e)
        {
			base.OnVisibleChanged (e);
			try{
				// Runs when the control is shown and also when it is hidden; a null m_Operators
				// throws inside the try and leaves the list empty.
				this.Items.Clear();
				for(int i=0;i<m_Operators.Length;i++)
                {
					this.Items.Add(m_Operators[i]);
					if(m_Operators[i] == m_DefaultOperator)
                    {
						this.SelectedItems.Add(m_Operators[i]);
						m_LastLinkedOperatorSelected=m_Operators[i];
					}
				}
				this.SelectionMode=SelectionMode.MultiSimple;
			}catch{}
        }

		protected override void OnSelectedIndexChanged(EventArgs e)
        {
			bool foundLink=false;
			if(!working)
            {
				working=true;
				base.OnSelectedIndexChanged (e);
				try{
					object tmp=null;
					for(int i=0;i<this.SelectedItems.Count;i++)
                    {
						// tmp ends as the last selected item held in no slot, which is the item
						// just clicked; after a pure deselection it stays null.
						if(m_LastLinkedOperatorSelected != SelectedItems[i] && m_LastNotLinkedOperatorSelected != SelectedItems[i] && m_NotOperatorSelected != SelectedItems[i]) tmp=SelectedItems[i];
						if(!((LogicalOperators.LogicalOperator)SelectedItems[i]).IsNotOperator && ((LogicalOperators.LogicalOperator)SelectedItems[i]).IsALinkOperator ) foundLink=true;
					}

					// If the user cleared the link operator, the previous one, or else the
					// default, is put back, so a link operator stays selected.
					if(!foundLink)
                    {
						if(m_LastLinkedOperatorSelected != null) 
							this.SelectedItems.Add(m_LastLinkedOperatorSelected);
						else 
							this.SelectedItems.Add(m_DefaultOperator);
					}

					// Deselection case: slots whose item is no longer selected are emptied.
					if(tmp==null)
                    {
						if(! this.SelectedItems.Contains(m_LastLinkedOperatorSelected)) 
							m_LastLinkedOperatorSelected=null;
						if(! this.SelectedItems.Contains(m_LastNotLinkedOperatorSelected)) 
							m_LastNotLinkedOperatorSelected=null;
						if(! this.SelectedItems.Contains(m_NotOperatorSelected)) 
							m_NotOperatorSelected=null;
					}else{
						// The new item replaces its group's slot, so clicking a second link
						// operator swaps out the first one.
						if(((LogicalOperators.LogicalOperator)tmp).IsALinkOperator) 
							m_LastLinkedOperatorSelected=tmp;
						else if(((LogicalOperators.LogicalOperator)tmp).IsNotOperator) 
							m_NotOperatorSelected=tmp;
						else 
							m_LastNotLinkedOperatorSelected=tmp;
					}


					// Clearing and re-adding drops every selected item that is not in a slot.
					this.SelectedItems.Clear();
					this.SelectedItems.Add(m_LastLinkedOperatorSelected);
					this.SelectedItems.Add(m_LastNotLinkedOperatorSelected);
					this.SelectedItems.Add(m_NotOperatorSelected);

					PerformLinkedElemChanged((LogicalOperators.LogicalOperator)m_LastLinkedOperatorSelected);
					this.Invalidate();
				}catch(Exception){}
				working=false;
			}
		}
	}
}
