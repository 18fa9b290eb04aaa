/*
 * An object that runs its own Configure step and returns a bool.
 */
namespace ZalsaRen.Common.Controls.Welcome
{
    public interface ICustomConfigurationObject
    {
        bool Configure();
    }
}
