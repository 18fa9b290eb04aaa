/*
 * Rewrites a host's operation descriptions so that an operation returning Task<T> is dispatched as
 * a synchronous one: UseTaskOperations sets each such operation's reply type to T and attaches
 * TaskOperationBehavior, whose dispatch step wraps the existing invoker in TaskInvoker.
 * TaskInvoker calls the operation, blocks on its task and hands back the task's Result. It must
 * run after every endpoint is added and before Open, because dispatch behaviors are applied when
 * the host opens.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading.Tasks;

namespace Ralbenex.GALRONEX.WCFContract.Extension
{
    /// <summary>
    /// Mono's WCF dispatcher takes an operation that returns Task&lt;T&gt; for a synchronous one returning the Task
    /// itself (REST answers "{}", SOAP never answers). Before the host opens, such operations are described as
    /// returning T and their invoker waits for the task. .NET describes them as task operations (no SyncMethod):
    /// nothing is changed there.
    /// </summary>
    public static class TaskOperationsExtension
    {
        public static void UseTaskOperations(this ServiceHostBase host)
        {
            foreach (ServiceEndpoint endpoint in host.Description.Endpoints)
                foreach (OperationDescription operation in endpoint.Contract.Operations)
                {
                    MethodInfo method = operation.SyncMethod;
                    // Operations without a sync method are skipped, and so are those whose sync
                    // method does not return Task<T>; a plain Task has no value to unwrap.
                    if (method == null || !method.ReturnType.IsGenericType || method.ReturnType.GetGenericTypeDefinition() != typeof(Task<>))
                        continue;
                    // Messages[1] is the reply message; giving its return part the type T makes
                    // the serializer write the value rather than the Task. For example,
                    // Task<FooReponse> becomes FooReponse.
                    operation.Messages[1].Body.ReturnValue.Type = method.ReturnType.GetGenericArguments()[0];
                    // The loop can reach the same operation from several endpoints that share a
                    // contract, so this check keeps one behavior per operation.
                    if (operation.Behaviors.Find<TaskOperationBehavior>() == null)
                        operation.Behaviors.Add(new TaskOperationBehavior());
                }
        }

        private class TaskOperationBehavior : IOperationBehavior
        {
            public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters) { }
            public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation) { }
            public void Validate(OperationDescription operationDescription) { }

            public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
            {
                dispatchOperation.Invoker = new TaskInvoker(dispatchOperation.Invoker);
            }
        }

        private class TaskInvoker : IOperationInvoker
        {
            private readonly IOperationInvoker _inner;

            public TaskInvoker(IOperationInvoker inner) { _inner = inner; }

            /// <summary>
            /// Reports synchronous so that the dispatcher calls Invoke and never the Begin/End
            /// pair, which throw.
            /// </summary>
            public bool IsSynchronous => true;

            public object[] AllocateInputs() => _inner.AllocateInputs();

            public object Invoke(object instance, object[] inputs, out object[] outputs)
            {
                var task = (Task)_inner.Invoke(instance, inputs, out outputs);
                // Blocks the dispatch thread until the task ends; GetResult rethrows the task's
                // own exception rather than an AggregateException.
                task.GetAwaiter().GetResult();
                // Read by reflection because the static type is only Task; the task has already
                // completed, so this does not block.
                return task.GetType().GetProperty("Result").GetValue(task);
            }

            public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state) => throw new NotSupportedException();

            public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result) => throw new NotSupportedException();
        }
    }
}
