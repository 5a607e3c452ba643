/// <summary>
/// Script identifier : provide access to the dialogue scripts for each dialogue script.
/// </summary>
public enum ScriptId
{
	/// <summary>
	/// Grouped by dialogue, with the 001 entries placed after their base script. Values are
	/// positional, so inserting an entry renumbers everything after it, SCRIP_END included.
	/// </summary>
	SCRIPT_101,//Dialogue 1
	SCRIPT_102,
	SCRIPT_102001,
	SCRIPT_103,
	SCRIPT_104,
	SCRIPT_105,
	SCRIPT_106,
	SCRIPT_107,
	SCRIPT_108,
	SCRIPT_109,
	SCRIPT_110, 
	SCRIPT_111,
	SCRIPT_112,
	SCRIPT_112001,
	SCRIPT_113,
	SCRIPT_114,

	SCRIPT_201,//Dialogue 2
	SCRIPT_202,
	SCRIPT_203,
	SCRIPT_203001,
	SCRIPT_204,
	SCRIPT_205,
	SCRIPT_206,
	SCRIPT_206001,
	SCRIPT_207,
	SCRIPT_207001,
	SCRIPT_208,
	SCRIPT_209,
	SCRIPT_210,
	SCRIPT_211,
	SCRIPT_212,
	SCRIPT_213,
	SCRIPT_214,
	SCRIPT_215,

	SCRIPT_301,//Dialogue 3
	SCRIPT_302,
	SCRIPT_302001,
	SCRIPT_303,
	SCRIPT_304,

	SCRIPT_401,//Dialogue 4
	SCRIPT_402,
	SCRIPT_402001,
	SCRIPT_403,
	SCRIPT_404,
	SCRIPT_405,

	SCRIPT_501,//Dialogue 5
	SCRIPT_502,
	SCRIPT_502001,
	SCRIPT_503,
	SCRIPT_504,
	SCRIPT_505,
	SCRIPT_506,
	SCRIPT_507,

	SCRIP_END,//End

}
