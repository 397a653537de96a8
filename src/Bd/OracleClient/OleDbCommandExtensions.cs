/*
 * Rewrites named @-placeholders in a command's text as ? positional markers and rebuilds the
 * parameter collection in the order the placeholders appear.
 */
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Linq;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.OracleClient
{
    public static class OleDbCommandExtensions
    {
        public static void ConvertNamedParametersToPositionalParameters(IDbCommand command)
        {
            var newParameters = new List<IDbDataParameter>();
            
            command.CommandText = Regex.Replace(
                command.CommandText,
                @"(@\w*)",
                match => {
                    // Parameter names are compared without the @, so a parameter named x matches
                    // @x, and the first match wins.
                    var par = command.Parameters.OfType<IDbDataParameter>().FirstOrDefault(a => ("@" + a.ParameterName) == match.Groups[1].Value);
                    if (par != null)
                    {
                        // Each occurrence gets its own copy, so text using @x twice yields
                        // @parameter0 and @parameter1, both holding x's value.
                        int position = newParameters.Count;
                        
                        var p = command.CreateParameter();
                        p.ParameterName = "@parameter" + position.ToString();
                        p.Direction = par.Direction;
                        p.DbType = par.DbType;
                        p.Size = par.Size;
                        p.Scale = par.Scale;
                        p.Precision = par.Precision;
                        
                        p.Value = par.Value;
                        
                        newParameters.Add(p);
                    }
                    
                    // Tokens with no matching parameter, including a bare @, stay in the text
                    // unchanged.
                    return par != null ? "?" : match.Value;
                }
                );
            
            // Clearing must come after the replacement, because the lookup reads the old
            // parameters.
            command.Parameters.Clear();
            foreach (var item in newParameters)
            {
                command.Parameters.Add(item);
            }		
        }
    }
}
