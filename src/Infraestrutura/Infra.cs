/*
 * Builds Retorno values: success sets Ok with data and message, failure leaves Ok false and Dados
 * at its default.
 */
using Altavex.Lannorel.Comum;

namespace Altavex.Lannorel.Infraestrutura
{
	public static class Infra
	{
		public static Retorno<T> RetornarSucesso<T>(T dados, Mensagem mensagem)
		{
			return new Retorno<T> { Ok = true, Dados = dados, Mensagem = mensagem };
		}

		public static Retorno<T> RetornarFalha<T>(Mensagem mensagem)
		{
			return new Retorno<T> { Mensagem = mensagem };
		}
	}
}
