using System;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace ZalsaRen.Common.Controls.Design
{
	/// <summary>
	/// Useful wrapper to simplify the execution of designer transactions.
	/// </summary>
	public abstract class DesignerTransactionUtility
	{
		/// <summary>
		/// Run the given method in a transaction.
		/// </summary>
		/// <param name="theHost">The designer host in which to run the transaction.</param>
		/// <param name="theTransactionName">The name to give the transaction.</param>
		public static object DoInTransaction(IDesignerHost theHost, string theTransactionName, TransactionAwareParammedMethod theMethod, object theParam)
		{
			DesignerTransaction _transaction = null;
			object _returnValue = null;
			try
			{
				_transaction = theHost.CreateTransaction(theTransactionName);
				_returnValue = theMethod(theHost, theParam);
			}
			catch (System.ComponentModel.Design.CheckoutException _cke)
			{
				// Only the shared Canceled instance is swallowed. The transaction is rolled back
				// in either case.
				if (_transaction != null)
				{
					_transaction.Cancel();
					_transaction = null;
				}
				if (_cke != System.ComponentModel.Design.CheckoutException.Canceled) throw _cke;
			}
			catch (System.Exception)
			{
				if (_transaction != null)
				{
					_transaction.Cancel();
					// Clearing the reference stops the finally block from committing a transaction
					// that has just been cancelled.
					_transaction = null;
				}
				throw;
			}
			finally
			{
				// After a cancelled checkout the transaction has already been rolled back, so
				// nothing is committed, and the caller gets null.
				if (_transaction != null) _transaction.Commit();
			}
			return _returnValue;
		}
	}
}
