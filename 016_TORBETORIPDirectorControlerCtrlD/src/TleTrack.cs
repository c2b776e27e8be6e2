/*
 * Holds one timeline track in the controller layer and converts it to and from the logic layer's
 * track. From keeps the logic track it read and rebuilds the block list, and To writes back into
 * that same object, or into a new one built from Num and the timeline when none was read.
 * GetBlockAtTC and GetBlocksInInterval search m_BlockList by IRQIn and IRQDuration. Errors are
 * logged under "CtrlData", not thrown.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraFactoryPublic = TORBETOR.IPDirector.Infrastructure.InfraFactoryPublic;
using TORBETOR.IPDirector.Logic.LogicData;
using LogicFactory = TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Logic.LogicErrorServer;
using TORBETOR.IPDirector.Controler.CtrlTimeline;
namespace TORBETOR.IPDirector.Controler.CtrlData
{
 internal class TleTrack:TleNode,ICtrlTleTrackInternal, ICtrlTleTrack, ICtrlTleNode, System.ICloneable, ICtrlDataBaseInternal<ILogicTleTrack>
 { 
 //Property
 /// <summary> TimeLine Property.
 /// <para>TimeLine.</para>
 /// </summary>
 private ICtrlTleTimelineInternal m_TimeLine;
 public ICtrlTleTimeline TimeLine
 {
  get
  {
   return m_TimeLine;
  }
  set
  {
   // The setter casts to the internal interface, so a value that does not implement
   // ICtrlTleTimelineInternal throws InvalidCastException here; null passes.
   m_TimeLine = (ICtrlTleTimelineInternal)value;
  }
 }//End of Property TimeLine

 /// <summary> Num Property.
 /// <para>Num.</para>
 /// </summary>
 private int m_Num;
 public int Num
 {
  get
  {
   return m_Num;
  }
  set
  {
   m_Num = value;
  }
 }//End of Property Num

 /// <summary> Label Property.
 /// <para>Label.</para>
 /// </summary>
 private string m_Label;
 public string Label
 {
  get
  {
   return m_Label;
  }
  set
  {
   m_Label = value;
  }
 }//End of Property Label

 /// <summary> LabelMonos Property.
 /// <para>LabelMonos.</para>
 /// </summary>
 private string m_LabelMonos;
 public string LabelMonos
 {
  get
  {
   return m_LabelMonos;
  }
  set
  {
   m_LabelMonos = value;
  }
 }//End of Property LabelMonos

 /// <summary> Type Property.
 /// <para>Type.</para>
 /// </summary>
 private CtrlTleTrackType m_Type;
 public CtrlTleTrackType Type
 {
  get
  {
   return m_Type;
  }
  set
  {
   m_Type = value;
  }
 }//End of Property Type

 /// <summary> Muted Property.
 /// <para>Muted.</para>
 /// </summary>
 private bool m_Muted;
 public bool Muted
 {
  get
  {
   return m_Muted;
  }
  set
  {
   m_Muted = value;
  }
 }//End of Property Muted

 /// <summary> BlockList Property.
 /// <para>BlockList.</para>
 /// </summary>
 private ICtrlTleBlockList m_BlockList;
 public ICtrlTleBlockList BlockList
 {
  get
  {
   return m_BlockList;
  }
  set
  {
   m_BlockList = value;
  }
 }//End of Property BlockList

 /// <summary> Active Property.
 /// <para>Active.</para>
 /// </summary>
 private bool m_Active;
 /// <summary>
 /// There is no setter; m_Active changes only in the numbered constructor, SetActive and From.
 /// </summary>
 public bool Active
 {
  get
  {
   return m_Active;
  }
 }//End of Property Active

 private ILogicTleTrack m_ILogicTleTrack;

 // Constructors
 public TleTrack():base()
 {

 }
 /// <summary>
 /// Track 0 gets type FORBIDDEN and label "V"; any other number gets MAIN and "G" plus the number,
 /// so 3 becomes "G3". BlockList stays null here.
 /// </summary>
 public TleTrack(int _num, TleTimeline _t):this()
 {
  m_TimeLine = _t;
  m_Num = _num;
  m_Active = true;
  if (_num == 0)
  {
   m_Type = CtrlTleTrackType.FORBIDDEN;
   m_Label = "V";
  }
  else
  {
   m_Type = CtrlTleTrackType.MAIN;
   m_Label = "G" + _num;
  }
 }

 // Methods
 protected string m_LogType="CtrlData";
 // GetBlocksInInterval
 public List<ICtrlTleBlock> GetBlocksInInterval(TimeCode _in, TimeCode _out,Int32 _additionalClips)
 {
  // The defaults span the whole list. Neither scan tests the last block, so it stays lastBlock
  // when the forward scan finds no match; an empty list gives 0 and -1, hence an empty result.
  int firstBlock = -1, lastBlock = -1;
  try
  {
   firstBlock = 0;
   lastBlock = m_BlockList.Count - 1;
   // cpt counts matches to skip: with _additionalClips 2 the scan passes two matching blocks and
   // stops at the third, widening the range on that side.
   Int32 cpt = _additionalClips;
   if (m_BlockList.Count > 1)
   {
    // Scans backward from the second-to-last block for a block whose IRQIn passes IsSE against
    // _in; with no match firstBlock stays 0.
    for (int i = m_BlockList.Count - 2; i >= 0; i--)
    {
     if (TimeCode.IsSE(m_BlockList[i].IRQIn, _in))
     {
      if (cpt == 0)
      {
       firstBlock = i;
       break;
      }
      cpt--;
     }
    }
   }
   cpt = _additionalClips;
   // Scans forward for a block whose end, IRQIn plus IRQDuration, passes IsGE against _out.
   for (int i = 0; i < m_BlockList.Count - 1; i++)
   {
    if (TimeCode.IsGE(TimeCode.AddTimeCode(m_BlockList[i].IRQIn, m_BlockList[i].IRQDuration), _out))
    {
     if (cpt == 0)
     {
      lastBlock = i;
      break;
     }
     cpt--;
    }
   }
   // If lastBlock ends two or more below firstBlock the capacity is negative, List throws, and
   // null is returned.
   List<ICtrlTleBlock> retval = new List<ICtrlTleBlock>(lastBlock - firstBlock + 1);
   for (int i = firstBlock; i <= lastBlock; i++)
   {
    retval.Add(m_BlockList[i]);
   }
   return retval;
  }
  catch (Exception e) {InfraStaticPublic.Instance.Log.AddException(m_LogType,e);}
  return null;
 }// End Of GetBlocksInInterval




 // GetBlockAtTC
 public ICtrlTleBlock GetBlockAtTC(TimeCode _tc, out ICtrlTleBlock _prevBlock)
 {
  _prevBlock = null;
  try
  {
   int indTrack =-1;
   return GetBlockAtTC(_tc, out indTrack, out _prevBlock);
  }
  catch (Exception e) {InfraStaticPublic.Instance.Log.AddException(m_LogType,e);}

  return null;
 }

 // GetBlockAtTC
 public ICtrlTleBlock GetBlockAtTC(TimeCode _tc)
 {
  ICtrlTleBlock retval = null;
  try
  {
   int indTrack =-1;
   // retval only receives the previous block through the out slot; the block returned is the one
   // containing _tc.
   return GetBlockAtTC(_tc, out indTrack, out retval);
  }
  catch (Exception e) {InfraStaticPublic.Instance.Log.AddException(m_LogType,e);}

  return null;
 }

 // GetBlockAtTC
 public ICtrlTleBlock GetBlockAtTC(TimeCode _tc, out int _index, out ICtrlTleBlock _prevBlock)
 {
  int indOld = 0;
  _prevBlock = null;
  _index =-1;
  try
  {
   int i;
   for (i = 0; i < m_BlockList.Count; i++) 
   {
    // Each block covers a half-open range: with IRQIn 10 and IRQDuration 5, tc 10 to 14 match and
    // 15 does not, so a boundary tc belongs to the next block.
    if (_tc >= m_BlockList[i].IRQIn && _tc < m_BlockList[i].IRQIn + m_BlockList[i].IRQDuration)
    {
     _index = i;
     return m_BlockList[i];
    }
   }
   // Reached when _tc lies in no block. indOld is 0, so the scan starts at index 0 and stops at
   // the first block starting after _tc; the block before it goes out through _prevBlock and
   // _index. If _tc precedes the first block, _index stays -1.
   for (i = (indOld - 1 > 0 ? indOld - 1 : 0); i < m_BlockList.Count; i++)
   {
    if (m_BlockList[i].IRQIn > _tc)
    {
     if(i > 0)
     {
      _index = i - 1;
      _prevBlock = m_BlockList[_index];
      return null;
     }
     _prevBlock = null;
     return null;
    }
   }
   // _tc lies after every block, so the last block becomes the previous block. On an empty list
   // there is none, so null is returned with _index -1.
   _index = m_BlockList.Count - 1;
   _prevBlock = _index >= 0 ? m_BlockList[_index] : null;
   return null;
  }
  catch (Exception e) {InfraStaticPublic.Instance.Log.AddException(m_LogType,e);}

  _index = -1;

  return null;
 }

 // SetActive
 public void SetActive(bool _active)
 {
  try
  {
  m_Active = _active;
  }
  catch (Exception e) {InfraStaticPublic.Instance.Log.AddException(m_LogType,e);}
 }

 // From
 public void From(ILogicTleTrack _ILogicTleTrack)
 {
 try
 {
  // The logic track is kept so that To updates this same object.
  m_ILogicTleTrack = _ILogicTleTrack;
  base.From(_ILogicTleTrack.Parent);
  m_Num = m_ILogicTleTrack.Num;
  m_Label = m_ILogicTleTrack.Label;
  m_LabelMonos = m_ILogicTleTrack.LabelMonos;
  // The cast carries the numeric value across, so the two track-type enums must keep matching
  // values.
  m_Type =  (TORBETOR.IPDirector.Controler.CtrlTimeline.CtrlTleTrackType)m_ILogicTleTrack.Type;
  // With no logic block list, m_BlockList keeps its old value; otherwise a new list gets one
  // converted block per logic block, in order.
  if(m_ILogicTleTrack.BlockList != null)
  {
   m_BlockList = CtrlFactory.Instance.CreateICtrlTleBlockList("TleTrack.From()");

   foreach (ILogicTleBlock ILogicTleBlock in m_ILogicTleTrack.BlockList)
   {
    ICtrlTleBlockInternal CtrlTleBlockInternal = CtrlFactoryInternal.Instance.CreateICtrlTleBlockInternal("TleTrack.From()");
    CtrlTleBlockInternal.From(ILogicTleBlock);
    m_BlockList.Add(CtrlTleBlockInternal);
   }
  }
  // Muted is read from the logic track, and To writes it back.
  m_Muted = m_ILogicTleTrack.Muted;
  m_Active = m_ILogicTleTrack.Active;  
 }
 catch (Exception e) {InfraStaticPublic.Instance.Log.AddException(m_LogType,e);}
 }

 // To
 public ILogicTleTrack To()
 {
  ILogicTleTrack retval = m_ILogicTleTrack;
  try
  {
   if (retval == null)
   {
    // A new logic track needs the converted timeline, so m_TimeLine must be set; if it is null the
    // error is logged and null returned.
    retval = LogicFactory.Instance.CreateITleTrack("TleTrack.to()", Num, m_TimeLine.To());
   }
   retval.Num = Num;
   retval.Label = Label;
   retval.LabelMonos = LabelMonos;
   retval.Type = (TORBETOR.IPDirector.Logic.LogicTimeline.LogicTleTrackType)Type;
   retval.Muted = Muted;
   if (BlockList != null)
   {
    // The logic block list is replaced on each call; an element not implementing
    // ICtrlTleBlockInternal makes the foreach cast throw, and null is returned.
    retval.BlockList = LogicFactory.Instance.CreateITleBlockList("TleTrack.to()", null);
    foreach (ICtrlTleBlockInternal CtrlTleBlockInternal in BlockList)
    {
     retval.BlockList.Add(CtrlTleBlockInternal.To());
    }
   }
   return retval;
  }   
  catch (Exception e) {InfraStaticPublic.Instance.Log.AddException(m_LogType,e);}

  return null;
 }
 // Clone
 public Object Clone()
 {
  ICtrlTleTrack retval = null;
  try
  {
   // Each cloned block gets RealCutPoint copied and its Parent pointed at the copy, while the
   // track's Parent is shared. A null m_BlockList makes the loop throw, and the partial copy is
   // returned.
   retval = CtrlFactory.Instance.CreateTimelineEditICtrlTleTrack("Clone", m_Num, m_TimeLine);
   retval.Label = m_Label;
   retval.LabelMonos = m_LabelMonos;
   retval.Muted = m_Muted;
   retval.Type = m_Type;
   retval.BlockList = CtrlFactory.Instance.CreateICtrlTleBlockList("Clone", retval);
   foreach (ICtrlTleBlock track in m_BlockList)
   {
    ICtrlTleBlock trackTmp = (ICtrlTleBlock)track.Clone();
    trackTmp.RealCutPoint = track.RealCutPoint;
    trackTmp.Parent = retval; 
    retval.BlockList.Add(trackTmp);
   }
   retval.Parent = Parent;
  }
  catch (Exception e) {InfraStaticPublic.Instance.Log.AddException(m_LogType,e);}
  
  return retval;
 }// End of Clone

 // End Of Methods
 }// End Of Class TleTrack

}//End Of Namespace TORBETOR.IPDirector.Controler.CtrlData
