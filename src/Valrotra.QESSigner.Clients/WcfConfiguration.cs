/*
 * Holds the binding and endpoint address of each service contract, keyed by the contract type, so
 * that each client reads its own with GetBinding and GetEndpointAddress under its contract type.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Valrotra.DotnetCore.WcfUtils.Configuration
{
    public class WcfConfiguration
    {
        private readonly Dictionary<Type, Tuple<Binding, EndpointAddress>> _endpoints = new Dictionary<Type, Tuple<Binding, EndpointAddress>>();

        /// <summary>
        /// Gives the contract TContract its binding and address, replacing any given before.
        /// </summary>
        public void SetEndpoint<TContract>(Binding binding, EndpointAddress address)
        {
            _endpoints[typeof(TContract)] = Tuple.Create(binding, address);
        }

        public Binding GetBinding<TContract>()
        {
            return _endpoints[typeof(TContract)].Item1;
        }

        public EndpointAddress GetEndpointAddress<TContract>()
        {
            return _endpoints[typeof(TContract)].Item2;
        }
    }
}
