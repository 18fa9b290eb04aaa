/*
 * Three-state setting where Auto is 0, True is 1 and False is 3.
 */
namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    public enum AutoTrueFalseType { Auto, True = 1, False = 3 }
}
