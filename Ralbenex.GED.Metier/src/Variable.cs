/*
 * Returns the stored variable for an enum key. If no stored variable exists, it returns a new
 * unsaved one with that Id, so the result is never null.
 */
using System;
using Ralbenex.Common.Data;

namespace Ralbenex.GED.Metier
{
    [Serializable]
    public class Variable : Variable_base
    {
        public static Variable GetGEDVariable(ClesVariables cle)
        {
            // The enum member's name is used as the CLE key.
            String id = Enum.GetName(typeof(ClesVariables),cle);
            Variable variable = StoredObject<Variable, String>.LoadInstanceFromId(id);
                if(variable == null)
                {
                    variable = new Variable();
                    variable.Id = id;
                }

                return variable;
        }
	}
}
