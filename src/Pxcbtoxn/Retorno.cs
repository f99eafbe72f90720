namespace Altavex.Lannorel.Pxcbtoxn
{
	public class Retorno<T>
	{
		public bool Ok;
		public T Dados;
		public Mensagem Mensagem;
	}
}
