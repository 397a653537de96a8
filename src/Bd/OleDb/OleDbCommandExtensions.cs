using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.OleDb
{
    /// <summary>
    /// Métodos de extensión de la clase <see cref="System.Data.IDbCommand"/>.
    /// </summary>
    public static class OleDbCommandExtensions
    {
        /// <summary>
        /// Método de extensión de <see cref="IDbCommand"/> que convierte los parámetros nombrados en posicionales sustituyendo las
        /// referencias de "@parametro" a "?" y generando un número correlativo de parámetros "parameter0...n", sin repetir (en caso de
        /// que un parámetro nombrado se repita en el texto de comando, aparecerá repetido en la colección de parámetros).
        /// </summary>
        /// <param name="p_comando">Comando del que convertir los parámetros a ser posicionales</param>
        public static void ConvertNamedParametersToPositionalParameters(this IDbCommand p_comando)
        {
            var v_nuevosParametros = new List<IDbDataParameter>();

            // Each "@name" occurrence becomes "?" in text order. For example, "a = @id or b = @id"
            // turns into "a = ? or b = ?", with parameter0 and parameter1 both copying id. Unknown
            // names stay as written.
            p_comando.CommandText = Regex.Replace(p_comando.CommandText, @"(@\w*)", match =>
            {
                // Names are stored without "@" and compared case-sensitively. Because \w* is
                // greedy, "@ab" never matches a parameter named "a".
                var v_parametro = p_comando.Parameters.OfType<IDbDataParameter>().FirstOrDefault(a => "@" + a.ParameterName == match.Groups[1].Value);

                if (v_parametro != null)
                {
                    var v_indice = v_nuevosParametros.Count;

                    var v_nuevoParametro = p_comando.CreateParameter();
                    v_nuevoParametro.ParameterName = "@parameter" + v_indice;
                    v_nuevoParametro.Direction = v_parametro.Direction;
                    v_nuevoParametro.DbType = v_parametro.DbType;
                    v_nuevoParametro.Size = v_parametro.Size;
                    v_nuevoParametro.Scale = v_parametro.Scale;
                    v_nuevoParametro.Precision = v_parametro.Precision;
                    v_nuevoParametro.Value = v_parametro.Value;

                    v_nuevosParametros.Add(v_nuevoParametro);
                }

                return v_parametro != null ? "?" : match.Value;
            });

            // Clearing has to wait until Replace has finished, because the callback looks each
            // name up in the original collection. Parameters that the text never references are
            // dropped.
            p_comando.Parameters.Clear();
            foreach (var v_nuevoParametro in v_nuevosParametros) p_comando.Parameters.Add(v_nuevoParametro);
        }
    }
}
