/*
 * Season names per model: Nomes gives the second model's pair when the trimmed model is "2", and
 * the first pair for anything else, null included.
 */
using System.Collections.Generic;
using System.Linq;

namespace Constants.VO
{
    // The seasons of an agricultural year; system parameter MODELO_SAFRAS "2" chooses the second model.
    public class SafraVO
    {
        public string Nome { get; set; }

        /// <summary>
        /// Builds a new list on each read, so callers may change it freely.
        /// </summary>
        public static List<SafraVO> Safras => cria("SAFRA", "SAFRINHA");

        public static List<SafraVO> SafrasModelo2 => cria("VERÃO", "INVERNO");

        public static List<string> Nomes(string modelo)
        {
            return (modelo?.Trim() == "2" ? SafrasModelo2 : Safras).Select(s => s.Nome).ToList();
        }

        private static List<SafraVO> cria(params string[] nomes)
        {
            return nomes.Select(n => new SafraVO { Nome = n }).ToList();
        }
    }
}
