/*
 * Outcome of an operation: success flag, payload and optional Mensagem.
 */
namespace Altavex.Lannorel.Comum
{
	public class Retorno<T>
	{
		public bool Ok;
		public T Dados;
		public Mensagem Mensagem;
	}
}
