using System.Collections.Generic;

namespace Altavex.Lannorel.Pxcoiexn.BD
{
	public class Linha : Dictionary<string, object>
	{
	}
}
