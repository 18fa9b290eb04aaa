/*
 * Result envelope of each IPlugin method except GetPluginName: a ReturnValue list of IBaseObject
 * items alongside an Exception, a Message and a MaxReturnValues count, all with plain setters.
 */
using System;
using System.Collections.Generic;

namespace Ralbenex.Connecteur.Plugin.Core
{
    public class GlobalObject<T> where T : IBaseObject
    {
        private List<T> _returnValue;
        public List<T> ReturnValue
        {
            get { return _returnValue; }
            set { _returnValue = value; }
        }

        private Exception _exception;

        public Exception Exception
        {
            get { return _exception; }
            set { _exception = value; }
        }

        private int _maxReturnValues;

        public int MaxReturnValues
        {
            get { return _maxReturnValues; }
            set { _maxReturnValues = value; }
        }

        private string _message;

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }


        public GlobalObject()
        {
            // Starting with an empty list lets callers read Count or iterate without a null check,
            // unless a setter later assigns null.
            _returnValue = new List<T>();
        }
    }
}
