// Ralbenex.Common.DataAccess is named by a using line of Message.cs; nothing of it is used.
namespace Ralbenex.Common.DataAccess
{
}
