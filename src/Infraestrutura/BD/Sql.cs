/*
 * Builds a parameterized command: Comando holds the text, Parametros the values bound by name, and
 * Temporario the @placeholders of an insert's VALUES list. Every Montar method skips null values
 * entirely, adding neither text nor parameter.
 */
using System.Collections.Generic;
using System.Text;

namespace Altavex.Lannorel.Infraestrutura.BD
{
	public delegate void MontarCampo(string campo, object valor);

	public class Sql
	{
		public StringBuilder Comando = new StringBuilder();
		public StringBuilder Temporario = new StringBuilder();
		public Dictionary<string, object> Parametros = new Dictionary<string, object>();

		public void MontarCampoWhere(string campo, object valor)
		{
			// Chooses the joiner by searching the text: after "SELECT * FROM T" the first call
			// adds " WHERE A = @A", later ones " AND B = @B".
			Montar(Comando.ToString().Contains(" WHERE ") ? " AND " : " WHERE ", campo, valor);
		}

		public void MontarCampoSet(string campo, object valor)
		{
			Montar(Parametros.Count > 0 ? ", " : "", campo, valor);
		}

		public void MontarCampoInsert(string campo, object valor)
		{
			if (valor != null)
			{
				string separador = Parametros.Count > 0 ? ", " : "";
				Comando.Append(separador + campo);
				Temporario.Append(separador + "@" + campo);
				Parametros[campo] = valor;
			}
		}

		private void Montar(string separador, string campo, object valor)
		{
			if (valor != null)
			{
				Comando.Append(separador + campo + " = @" + campo);
				Parametros[campo] = valor;
			}
		}
	}
}
