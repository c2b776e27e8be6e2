/*
 * A WinForms tree node with a three-state check box, colors, and lists of image indices drawn left
 * and right of its text, plus rectangles derived from Bounds for drawing and hit testing. The
 * image indices come from two plain lists, or, when ImageIndicesAdvanded is set, from an
 * ImageIndiceList queried with a type chosen by the node's expanded and selected state. Setting
 * CheckState pushes the state down to enabled children and then recomputes each ancestor from its
 * children, with a per-node m_InUpdate flag blocking re-entry during that walk. Click and SpaceBar
 * cycle the state. Errors are logged under log type 75 and swallowed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Runtime.Serialization;

namespace LorviDor
{
	public class IpdTreeNode:TreeNode
	{
		private bool m_CheckBoxMode=false ;
		private bool m_Enabled=true ;
		private CheckState m_CheckState=CheckState.Unchecked ;
		private bool m_ImageIndicesAdvanded=false ;
		private ImageIndiceList m_ImageIndices=null ;
		private int m_RightImageSize = 0;
		private List<int> m_LeftImageIndices=new List<int>();
		private List<int> m_RightImageIndices=new List<int>();
		private bool m_IsSelectedNode=false ;
		private Color m_BranchColor = Color.Empty;
		private DashStyle m_BranchDashStyle = DashStyle.Dot;
		private bool m_recursiveCheck=true ;
		private bool m_MultiCheckedBox=true ;
		private string m_SourceText="" ;
		private string m_Text="" ;
		private string m_TreeViewName = "";
		private Color m_TextColor=Color.White ;
		private bool m_IsActiveNode=false ;
		private bool m_Expanded=false ;
		internal Rectangle m_TextRectangle;

		private int m_LogType=75 ;

		public string SourceText
		{
			get{ return m_SourceText ;}
			set{ m_SourceText = value ;}
		}
		/// <summary>
		/// Keeps the plain text in m_Text while base.Text holds a padded copy. Reading can write:
		/// on first use, or after base.Text was changed elsewhere (compared after trimming), the
		/// getter re-runs the setter with base.Text.
		/// </summary>
		public string Text
		{
			get{
				if( ! m_HasBeenInitialize )
				{
					Text = base.Text ;
				}
				if( (base.Text ?? "").Trim() != (m_Text ?? "").Trim() )
				{
					Text = base.Text ;
				}
				return m_Text ;
			}
			set{
				m_HasBeenInitialize = true ;
				m_Text = value ;
				try
				{
					StringBuilder tempsb = new StringBuilder();
					// Appends as many spaces as the text has characters, so "Abc" becomes "Abc"
					// followed by three spaces in base.Text, and Bounds reflects the padded text.
					tempsb = tempsb.Append(' ', value.Length);
					base.Text = value + tempsb.ToString();
				}
				catch
				{
					// Reached when value is null, because value.Length throws before base.Text is
					// set.
					base.Text = value;
				}
			}
		}
		public IpdTreeNode()
			:base()
		{
		}
		
		public IpdTreeNode(string text)
			:base()
		{ 
			this.Text = text;
		}
		/// <summary>
		/// Leaves m_Text unset; the Text getter fills it lazily from base.Text on first read.
		/// </summary>
		protected IpdTreeNode(SerializationInfo serializationInfo, StreamingContext context)
			:base(serializationInfo,context)
		{ }
	
		public IpdTreeNode(string text, TreeNode[] children)
			: base(text,children)
		{ 
			this.Text = text;
		}
		
		public IpdTreeNode(string text, int imageIndex, int selectedImageIndex)
			: base(text, imageIndex, selectedImageIndex)
		{ 
			this.Text = text;
		}
		
		public IpdTreeNode(string text, int imageIndex, int selectedImageIndex, TreeNode[] children)
			: base(text, imageIndex, selectedImageIndex, children)
		{ 
			this.Text = text;
		}
		public string TreeViewName 
		{
			get
			{
				return m_TreeViewName;
			}
			set
			{
				m_TreeViewName = value;
			}
		}
		private Image m_ImageLeft = null;
		public Image ImageLeft 
		{
			get
			{
				return m_ImageLeft;
			}
			set
			{
				m_ImageLeft = value;
			}
		}
		public Rectangle TextRectangle
		{ 
			get{ return m_TextRectangle ;}
		}
		public bool Enabled
		{
			get{ return m_Enabled ;}
			set{ m_Enabled = value ;}
		}
		public CheckState CheckState
		{
			get{
				return m_CheckState ;
			}
			
			// A change of state is applied only when this node is not already mid-update. While
			// m_InUpdate is true, children changed by DownRecursiveCheck call UpRecursiveCheck on
			// this node, and that write is ignored here. After the flag clears, this node is
			// recomputed from its children. For example, if one child is disabled and stayed
			// Unchecked while this node became Checked, the node ends as Indeterminate.
			set{
				try{
					if( m_CheckState != value )
					{
						
						bool m_Processing = false ;
						lock(this)
						{
							if( ! m_InUpdate )
							{
								m_InUpdate = true ;
								m_Processing = true ;
							}
						}
						if( m_Processing )
						{
							m_CheckState = value ;
						
							if(TreeView != null && m_CheckBoxMode)
							{
								TreeView.Invalidate( BoxRectangle ) ;
							}
							
							// Indeterminate is only a summary of the children, so it is never
							// pushed down to them.
							if( m_CheckState != CheckState.Indeterminate )
							{
								DownRecursiveCheck() ;
							}
			
							if( Parent != null && Parent is IpdTreeNode )
							{
								UpRecursiveCheck((IpdTreeNode)Parent) ;
							}
							m_InUpdate = false ;

                            if (Nodes.Count > 0)
                            {
                                UpRecursiveCheck(this);
                            }
						}

					}
				}
				catch(Exception _ex)
				{
					Log.CLog.Log.AddException(m_LogType , _ex) ;
					// Clears the flag so a failed update does not lock the node against later
					// changes.
					m_InUpdate = false ;
				}
			}
		}

		public Rectangle BoxRectangle 
		{ 
			get{ 
				try
				{
					if(TreeView!=null)
					{
						// A 22 by 20 box at the left edge, centered on the row: with ItemHeight 30
						// its top is Bounds.Y + 5.
						return new Rectangle( Bounds.X , Bounds.Y + TreeView.ItemHeight/2 -10, 22 , 20 );
					}
				}
				catch(Exception _ex)
				{
					Log.CLog.Log.AddException(m_LogType , _ex) ;
				}
				return Rectangle.Empty;
			}
		}
		public Rectangle RectangleBeforeText 
		{ 
			get{ 
				List<int> aLeftImageIndices ;
				try
				{
					aLeftImageIndices = this.LeftImageIndices;
					// The cast assumes the node belongs to an IpdTreeView. A null TreeView throws
					// and is logged, and the property then returns Empty.
					if(((IpdTreeView)this.TreeView).ImageList!= null && aLeftImageIndices!=null && aLeftImageIndices.Count>0 && aLeftImageIndices[0]!=-1)
					{
						int j=0;
						// The condition above already requires the first entry not to be -1, so
						// this loop stops at 0 and the size of the first image is used.
						for(j=0;j<aLeftImageIndices.Count;j++)
						{
							if(aLeftImageIndices[j]!=-1)
								break;
						}
						return new Rectangle( Bounds.X , Bounds.Y , ((IpdTreeView)this.TreeView).ImageList.Images[aLeftImageIndices[j]].Width , ((IpdTreeView)this.TreeView).ImageList.Images[aLeftImageIndices[j]].Height );
					}
					else
						return new Rectangle( Bounds.X - 18, Bounds.Y , 22 , 22);

				}
				catch(Exception _ex)
				{
					Log.CLog.Log.AddException(m_LogType , _ex) ;
				}
				return Rectangle.Empty;
			}
		}
		public Rectangle RectangleAfterText 
		{ 
			get{
				List<int> aRightImageIndices ;
				try
				{
					aRightImageIndices = this.RightImageIndices;
					if(((IpdTreeView)this.TreeView).ImageList!= null && aRightImageIndices!=null && aRightImageIndices.Count>0)
					{
						// Zero sizes are replaced by the height of image 0 and cached in the
						// fields, so this getter changes state on first use.
						if(m_LeftImageSize==0)
							m_LeftImageSize=((IpdTreeView)this.TreeView).ImageList.Images[0].Height;
						if(m_RightImageSize==0)
							m_RightImageSize=((IpdTreeView)this.TreeView).ImageList.Images[0].Height;
						if(m_RightImageSize!= m_LeftImageSize)
						{
							// Offsets a smaller right image vertically: with left size 32 and
							// right size 16, the top is Bounds.Y + (32 - 16 - 8) = Bounds.Y + 8.
							return new Rectangle( Bounds.X , Bounds.Y + (m_LeftImageSize - m_RightImageSize - (m_RightImageSize/2)) , m_RightImageSize, m_RightImageSize);
						}
						else
						{
							return new Rectangle( Bounds.X , Bounds.Y , m_RightImageSize, m_RightImageSize);
						}
						
					}

				}
				catch(Exception _ex)
				{
					Log.CLog.Log.AddException(m_LogType , _ex) ;
				}
				return Rectangle.Empty;
			}
		}
		internal bool IsMouseOnLine 
		{
			get{

				try
				{
					// Side effect: every hit test clears the tooltip text.
					ToolTipText = "" ;
					if(TreeView!=null)
					{
						Point Mouse=TreeView.PointToClient( Cursor.Position);
						Rectangle r= BoxRectangle ;
		
						// The test has no right-hand limit, so it is true anywhere on the row's
						// vertical span to the right of the box's left edge.
						return Mouse.X > r.X && Mouse.Y > r.Y && Mouse.Y < r.Y+r.Height ;
					}
				}
				catch(Exception _ex)
				{
					Log.CLog.Log.AddException(m_LogType , _ex) ;
				}
				return false ;
			}
		}
		public bool CheckBoxMode 
		{
			get{
				return m_CheckBoxMode ;
			}
			set
			{
				m_CheckBoxMode = value ;
			}
		}
		public bool RecursiveCheck
		{
			get{ return m_recursiveCheck ;}
			// RecursiveCheck and MultiCheckedBox are coupled: turning recursion on forces multiple
			// checks on, and the MultiCheckedBox setter turns recursion off with it.
			set
			{ 
				m_recursiveCheck = value ;
				if(value)
				{
					m_MultiCheckedBox = true ;
				}
			}
		}
		public int RightImageSize
		{
			get{ return m_RightImageSize ; }
			set{ m_RightImageSize = value ;}
		}

		private bool m_HasBeenInitialize=false;
		private bool m_InUpdate = false;
		private int m_LeftImageSize = 0;

		public int LeftImageSize
		{
			get{ return m_LeftImageSize ; }
			set{ m_LeftImageSize = value ;}
		}
		public List<int> LeftImageIndices
		{ 
			get
			{   
				// In advanced mode the result is a new list from ImageIndiceList.Get for the
				// current state, or null when there are no entries. In plain mode it is the stored
				// list itself.
				List<int> rt ;
				try
				{
					if( ! m_ImageIndicesAdvanded )
					{
						rt = m_LeftImageIndices ;
					}
					else
					{

                        if (m_ImageIndices != null && m_ImageIndices.Count > 0 )
                        {
                            rt = m_ImageIndices.Get(LeftCurrentType);
                        }
                        else
                        {
                            rt = null;
                        }
						
					}
				}
				catch(Exception _ex)
				{
					Log.CLog.Log.AddException(m_LogType , _ex) ;
					rt = null ;
				}
				return rt ;
			}
			set
			{
				try
				{
						// In advanced mode the assignment is silently ignored.
						if( ! m_ImageIndicesAdvanded )
						{
							m_LeftImageIndices = value ;
						}
				}
				catch(Exception _ex)
				{
					Log.CLog.Log.AddException(m_LogType , _ex) ;
				}
			}
		}
		public List<int> RightImageIndices 
		{ 
			get
			{
				List<int> rt ;
				try
				{
					if( ! m_ImageIndicesAdvanded )
					{
						rt = m_RightImageIndices ;
					}
					else
					{
						if( m_ImageIndices != null && m_ImageIndices.Count > 0 )
						{
							rt = m_ImageIndices.Get( RightCurrentType ) ;
						}
						else
							rt = null ;
					}
				}
				catch(Exception _ex)
				{
					Log.CLog.Log.AddException(m_LogType , _ex) ;
					rt = null ;
				}
				return rt ;
			}
			set
			{
				try
				{
						if( ! m_ImageIndicesAdvanded )
						{
							m_RightImageIndices = value ;
						}
				}
				catch(Exception _ex)
				{
					Log.CLog.Log.AddException(m_LogType , _ex) ;
				}
			}
		}
		public bool ImageIndicesAdvanded
		{
			get{ return m_ImageIndicesAdvanded;}
			set{ m_ImageIndicesAdvanded = value; }
		}
		public ImageIndiceList ImageIndices
		{
			get{ return m_ImageIndices ;}
			set{ m_ImageIndices = value ;}
		}
		public Color BranchColor
		{
			get{ return m_BranchColor ;}
			set{ m_BranchColor = value ;}
		}
		public DashStyle BranchDashStyle
		{
			get{ return m_BranchDashStyle ;}
			set{ m_BranchDashStyle = value ;}
		}

		public bool IsSelectedNode
		{
			get{ return m_IsSelectedNode ;}
			set{ m_IsSelectedNode = value ;}
		}
		public Rectangle SelectedRectangle
		{ 
			get{ 
				try
				{
					if( TreeView != null )
					{
						return new Rectangle( TreeView.Bounds.X , Bounds.Y , TreeView.Size.Width, TreeView.ItemHeight );
					}
				}
				catch(Exception _ex)
				{
					Log.CLog.Log.AddException(m_LogType , _ex) ;
				}
				return Rectangle.Empty ;
			}
		}
		public Color TextColor
		{
			get{ return m_TextColor ;}
			set{ m_TextColor = value ;}
		}
		public bool IsActiveNode
		{
			get{ return m_IsActiveNode ;}
			set{ m_IsActiveNode = value ;}
		}

		/// <summary>
		/// Expand or Collapse is called only when the requested state differs from the current one.
		/// </summary>
		public bool Expanded
		{ 
			get{ return this.IsExpanded ; }
			set{
				if( value && !this.IsExpanded )
				{
					this.Expand() ;
				}
				else if( (! value) && (this.IsExpanded ) )
				{
					this.Collapse();
				}
			}
		}

		public ImageIndiceType LeftCurrentType
		{
			// Chooses one of four left image types from the IsExpanded and IsSelected state, which
			// Left/RightImageIndices use for the advanced lookup.
			get{
				if( this.IsExpanded && this.IsSelected )
					return ImageIndiceType.LeftOpenedSelected ;
				else if( this.IsExpanded && ! this.IsSelected )
					return ImageIndiceType.LeftOpenedNotSelected ;
				else if( (!this.IsExpanded) && this.IsSelected )
					return ImageIndiceType.LeftNotOpenedSelected ;
				else 
					return ImageIndiceType.LeftNotOpenedNotSelected ;
			}
		}

		public ImageIndiceType RightCurrentType
		{
			get{
				if( this.IsExpanded && this.IsSelected )
					return ImageIndiceType.RightOpenedSelected ;
				else if( this.IsExpanded && ! this.IsSelected )
					return ImageIndiceType.RightOpenedNotSelected ;
				else if( (!this.IsExpanded) && this.IsSelected )
					return ImageIndiceType.RightNotOpenedSelected ;
				else 
					return ImageIndiceType.RightNotOpenedNotSelected ;
			}
		}
		public bool MultiCheckedBox
		{
			get{ return m_MultiCheckedBox ;}
			set
			{ 
				m_MultiCheckedBox = value ;
				if( ! value )
				{
					m_recursiveCheck = false ;
				}
			}
		}
		/// <summary>
		/// Acts only when the node is enabled and in check box mode, and returns true when it did.
		/// Unchecked becomes Checked, while Checked and Indeterminate become Unchecked. The base
		/// Checked flag is kept in step.
		/// </summary>
		internal bool Click()
		{
			try
			{
				if( m_Enabled && m_CheckBoxMode)
				{
					if( m_CheckState==CheckState.Unchecked )
					{
						if(Parent!=null)
						{
							// If either this node or its parent forbids multiple checks, checked
							// siblings are cleared first, so at most one sibling ends up checked.
							// The casts throw, and the exception is logged, if the parent or a
							// sibling is not an IpdTreeNode.
							if(!m_MultiCheckedBox || !((IpdTreeNode)Parent).m_MultiCheckedBox)
							{
								for(int i=0;i<Parent.Nodes.Count;i++)
								{
									if(((IpdTreeNode)Parent.Nodes[i]).m_CheckState==CheckState.Checked )
									{
										((IpdTreeNode)Parent.Nodes[i]).CheckState = CheckState.Unchecked;
										Parent.Nodes[i].Checked = false ;
									}
								}
							}
						}
				
						this.CheckState = CheckState.Checked;
						Checked = true ;
					}
					else if( m_CheckState==CheckState.Checked)
					{
						this.CheckState = CheckState.Unchecked;
						Checked = false ;
					}
					else
					{
						this.CheckState = CheckState.Unchecked;
						Checked = false ;
					}

					return true ;
				}
			}
			catch(Exception _ex)
			{
				Log.CLog.Log.AddException(m_LogType , _ex) ;
			}
			return false ;
		}

		/// <summary>
		/// Same state cycle as Click, but without the check box mode test or sibling clearing, and
		/// the base Checked flag is left unchanged.
		/// </summary>
		internal bool SpaceBar()
		{
			try
			{
				
				if( m_Enabled)
				{
					if( m_CheckState==CheckState.Unchecked )
					{
						this.CheckState = CheckState.Checked;
					}
					else if( m_CheckState==CheckState.Checked)
					{
						this.CheckState = CheckState.Unchecked;
					}
					else
					{
						this.CheckState = CheckState.Unchecked;
					}

					return true ;
				}
			}
			catch(Exception _ex)
			{
				Log.CLog.Log.AddException(m_LogType , _ex) ;
			}
			return false ;
		}

		private void DownRecursiveCheck()
		{
			try
			{
				if( m_recursiveCheck)
				{
					// Only enabled IpdTreeNode children are set, and each child's setter repeats
					// the push down to its own children.
					for(int i=0;i<Nodes.Count;i++)
					{
						if( Nodes[i] is IpdTreeNode && ((IpdTreeNode)Nodes[i]).Enabled)
						{
							((IpdTreeNode)Nodes[i]).CheckState = m_CheckState ;
						}
					}
				}
			}
			catch(Exception _ex)
			{
				Log.CLog.Log.AddException(m_LogType , _ex) ;
			}
		}
		/// <summary>
		/// Uses this node's m_recursiveCheck rather than _Parent's. With no children, Nodes[0]
		/// throws and the exception is logged. For example, children Checked and Unchecked make the
		/// parent Indeterminate, while all Checked make it Checked. The walk then repeats for each
		/// ancestor.
		/// </summary>
		public void UpRecursiveCheck(IpdTreeNode _Parent)
		{
			try
			{
				if( m_recursiveCheck)
				{
					CheckState Current=((IpdTreeNode)_Parent.Nodes[0]).CheckState ;
					bool Different=false ;
					for(int i=1;i<_Parent.Nodes.Count;i++)
					{
						if( ((IpdTreeNode)_Parent.Nodes[i]).CheckState!=Current)
						{
							Different=true;
							break;
						}
					}
				
					if(Different)
					{
						_Parent.CheckState = CheckState.Indeterminate;
					}
					else
					{
						_Parent.CheckState = Current;
					}

					if(_Parent.Parent!=null && _Parent.Parent is IpdTreeNode)
					{
						UpRecursiveCheck((IpdTreeNode)_Parent.Parent);
					}
				}
			}
			catch(Exception _ex)
			{
				Log.CLog.Log.AddException(m_LogType , _ex) ;
			}

		}

		/// <summary>
		/// Copies only text, Tag, check state and enabled state, not children or image settings;
		/// base.Clone is the result only after a logged failure.
		/// </summary>
		public override object Clone()
		{
			try
			{
				IpdTreeNode rt= new IpdTreeNode(Text);
				rt.Tag = Tag;
				rt.m_CheckState=m_CheckState;
				rt.m_Enabled=m_Enabled;
			
				return rt;
			}
			catch(Exception _ex)
			{
				Log.CLog.Log.AddException(m_LogType , _ex) ;
			}
			return base.Clone();
		}

		/// <summary>
		/// Moves the node within the tree view's top-level Nodes collection. For example, with this
		/// node at 1, the destination at 3 and Next, wIndex goes 4 then 3, because removing this
		/// node shifts the destination down to 2, so the node is inserted right after it.
		/// </summary>
		public void Move(IpdTreeNode _Destination ,NodePositions _Position )
		{
			try
			{
				IpdTreeView view=(IpdTreeView)TreeView ;
				int wIndex =_Destination.Index ;
				if(_Position== NodePositions.Next )
				{
					wIndex++;
				}
			
				if( this.Index< _Destination.Index )
				{
					wIndex--;
				}
			
				view.Nodes.Remove(this );
			
				view.Nodes.Insert(wIndex , this );
			}
			catch(Exception _ex)
			{
				Log.CLog.Log.AddException(m_LogType , _ex) ;
			}
		}

		/// <summary>
		/// Hides TreeNode.Remove. The selected-list entry is dropped first, because TreeView is
		/// null once the node is detached, and base.Remove runs even if that step fails.
		/// </summary>
		public void Remove()
		{
			try
			{
				IpdTreeView view = this.TreeView as IpdTreeView;
				if (view != null)
				{
					view.NodeselectedList.Remove(this);
				}
			}
			catch (Exception exc_)
			{
				Log.CLog.Log.AddException(m_LogType, exc_);
			}
			base.Remove();
		}

		public override string ToString()
		{
			// Returns the unpadded text rather than the base text with its trailing spaces.
			return Text ;
		}
	}
}
