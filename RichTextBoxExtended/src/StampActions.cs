using System;

namespace RichTextBoxExtended
{
	#region StampActions

	/// <summary>Specifies which actions can be performed using the Stamp method.</summary>
	public enum StampActions
	{
		/// <summary>Inserts the current user name preceded by "Edited by " at the insertion point and sets it to bold, italic, and a color that is a darker and more intense shade of the user's color.</summary>
		EditedBy = 1,

		/// <summary>Inserts the current date and time at the insertion point and sets it to bold, italic, and a color that is a darker and more intense shade of the user's color.</summary>
		DateTime = 2,

		/// <summary>Inserts the string sent at the insertion point and sets it to bold, italic, and a color that is a darker and more intense shade of the user's color.</summary>
		Custom   = 4
	}

	#endregion
}
