/*
 * Event arguments that carry one MessageAlarm, set in the constructor and exposed read-only.
 */
using System;

namespace velleTo
{
	public class AlarmArgs:EventArgs
	{
		private MessageAlarm _MsgAlarm;
		private int TransLogID;
		
		public	AlarmArgs(MessageAlarm pMsgAlarm)
		{
			_MsgAlarm=pMsgAlarm;

		}

		public MessageAlarm MsgAlarm
		{
			get
			{
				return _MsgAlarm;
			}
		}

	}

}
