/*
 * Callback shape: it takes a designer host and one argument and returns an object.
 */
using System.ComponentModel.Design;

namespace ZalsaRen.Common.Controls.Design
{
    public delegate object TransactionAwareParammedMethod(IDesignerHost theHost, object theParam);
}
