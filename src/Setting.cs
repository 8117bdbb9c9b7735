/*
 * Defines numeric IDs for button labels and messages, plus process-wide static slots for the
 * current language type and its Language instance.
 */
using System.Windows.Forms;

namespace DataEditor{
	enum BTN_LANG
	{
		FILE_LABEL=1,
		GROUP_LABEL,
		ADDGROUP_BTN,
		CHANGENAME_BTN,
		DELETEGROUP_BTN,
		MOVEUP_BTN,
		MOVEDOWN_BTN,
		IMAGE_BTN,
		ROLLBACK_BTN,
		ADDROW_BTN,
		COPYITEM_BTN,
		PASTEITEM_BTN,
		DELETEITEM_BTN,
		SAVE_BTN,
		CLOSE_BTN,	
		BTN_END
	};
	enum MSG_LANG
	{
		/// <summary>
		/// Message IDs continue from BTN_END, which is 16, so button and message IDs never overlap.
		/// Each *_END value is one past the last ID in its range.
		/// </summary>
		ADDGROUP_DLG_TITLE=BTN_LANG.BTN_END,
		GROUPNAMECHANGE_DLG_TITLE,
		NEWGROUPNAME_LABEL,
		GROUPNAMESAME_ERROR,
		DELGROUP_DLG_TITLE,
		DELGROUP_DLG_LABEL,
		NOTSELECTSOURCECELL_ERROR,
		MULTICOPYCELL_ERROR,
		PASTEROWSOURCE_ERROR,
		MULTIPASTEROW_ERROR,
		PASTECELLSOURCE_ERROR,
		NOCOPYSOURCE_ERROR,
		EDITENBLOC_DLG_TITLE,
		EDITENBLOC_MULTIINPUT_ERROR,
		EDITENBLOC_INPUT_ERROR,
		EDITENBLOC_INPUTNUMBER_ERROR,
		CLOSE_TITLE,
		CLOSE_LABEL,
		LANGFILE1,
		LANGFILE2,
		NOTSELROW,
		SELROWONE,
		WRONGINPUT,
		INPUTONEITEM,
		INPUTDIGIT,
		EDITVALUE,
		STEPEDIT,
		OK,
		NOHEADER,
		COLERROR,
		BLANKCELL,
		NOFILE,
		NOGROUP,
		EDIT_ALL,
		CELL_GR,
		MSG_END
	};
	
	/// <summary>
	/// The @ prefix lets the contextual keyword global serve as the class name.
	/// </summary>
	class @global
	{
		public static string Lang_Type;
		public static Language LangManager;
	}
}
