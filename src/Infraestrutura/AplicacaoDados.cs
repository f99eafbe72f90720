/*
 * Base for data-access classes: a subclass fills the Sql builder, then calls Consultar for rows or
 * Executar for an affected-row count. Each call opens its own connection from the shared static
 * StringConexao, binds every Parametros entry as @name, and wraps the result as a success with no
 * message.
 */
using System.Collections.Generic;

using Altavex.Lannorel.Comum;
using Altavex.Lannorel.Infraestrutura.BD;
using Microsoft.Data.Sqlite;

namespace Altavex.Lannorel.Infraestrutura
{
	public abstract class AplicacaoDados
	{
		public static string StringConexao;

		protected Sql Sql = new Sql();

		protected Retorno<List<Linha>> Consultar()
		{
			using SqliteConnection conexao = new SqliteConnection(StringConexao);
			using SqliteDataReader leitor = CriarComando(conexao).ExecuteReader();
			List<Linha> linhas = new List<Linha>();
			while (leitor.Read())
			{
				Linha linha = new Linha();
				for (int i = 0; i < leitor.FieldCount; i++)
				{
					// Keys are column names; database NULL becomes null rather than DBNull.Value,
					// so callers can cast straight to nullable types.
					linha[leitor.GetName(i)] = leitor.IsDBNull(i) ? null : leitor.GetValue(i);
				}
				linhas.Add(linha);
			}
			return Infra.RetornarSucesso(linhas, null);
		}

		protected Retorno<int> Executar()
		{
			using SqliteConnection conexao = new SqliteConnection(StringConexao);
			return Infra.RetornarSucesso(CriarComando(conexao).ExecuteNonQuery(), null);
		}

		private SqliteCommand CriarComando(SqliteConnection conexao)
		{
			conexao.Open();
			SqliteCommand comando = new SqliteCommand(Sql.Comando.ToString(), conexao);
			foreach (KeyValuePair<string, object> parametro in Sql.Parametros)
			{
				comando.Parameters.AddWithValue("@" + parametro.Key, parametro.Value);
			}
			return comando;
		}
	}
}
