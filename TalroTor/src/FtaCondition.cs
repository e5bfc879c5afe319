/*
 * Serializable pair of a condition id and name, with no behaviour beyond get and set.
 */
using System;

namespace TalroTor
{
	[Serializable]
	class FtaCondition
	{
		#region fields
		string conditionId;
		string conditionName;

		#endregion

		#region properties
		public string ConditionId
		{
			get { return conditionId; }
			set { conditionId = value; }
		}

		public string ConditionName
		{
			get { return conditionName; }
			set { conditionName = value; }
		}

		#endregion
	}
}
