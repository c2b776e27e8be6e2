/*
 * Collects integer steps from constructor arguments: a leading int[] is copied whole, otherwise
 * every int among the arguments is kept in order and other values are skipped. With no, null or
 * empty arguments Steps stays null.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Controler.CtrlTimeline;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	internal class TlePlaySteps : ICtrlTlePlaySteps
	{
		private List<int> m_Steps;

		public TlePlaySteps()
		{
		}
		public TlePlaySteps(params object[] o)
		{
			if ((o != null) && (o.Length>0))
			{
				m_Steps = new List<int>();
				if (o[0] is int[])
				{
					int[] steps = (int[])o[0];
					for (int i = 0; i < steps.Length; i++)
					{
						m_Steps.Add(steps[i]);
					}
				}
				else
				{					
					for (int i = 0; i < o.Length; i++)
					{
						if (o[i] is int)
						{
							m_Steps.Add((int)o[i]);
						}
					}
				}
			}
		}

		public List<int> Steps
		{
			get { return m_Steps; }
		}
	}
}
