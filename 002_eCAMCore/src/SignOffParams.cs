using System;
using System.Collections.Generic;
using eCAM.Core.Models.Domain;

namespace eCAM.Core
{
	/// <summary>
	/// A data object containing the parameters required for a sign off call
	/// </summary>
	public class SignOffParams
	{
		/// <summary>
		/// Unlike the other members this is a plain field, not an auto-property, so anything that
		/// reads only properties by reflection will not see it.
		/// </summary>
		public string currentWardName;

		public string mWardID { get; set; }

		public string mSectionID { get; set; }

		public DateTime mDueDate { get; set; }

		/// <summary>
		/// Nothing here creates the list, so it stays null until a caller assigns one.
		/// </summary>
		public List<WardArea> WardAreas { get; set; }

		public string WardTypeID { get; set; }

		public string QuestionnaireId { get; set; }

		public string AuditType { get; set; }

        public Ward currentWard { get; set; }

		public Int32 SlotId { get; set; }
	}
}
