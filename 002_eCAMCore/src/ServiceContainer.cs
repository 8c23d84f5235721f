/*
 * Keeps a type-keyed registry of service factories, plus two plain data shapes for hierarchy and
 * area rows. Register wraps each factory in a Lazy, and Resolve runs it on the first lookup and
 * returns that same object on every later one, so each registration acts as one shared instance. A
 * type must be registered before it is resolved, or Resolve throws.
 */
using System;
using System.Collections.Generic;

namespace eCAM.Core
{
    /// <summary>
    /// Services container for portable class library
    /// </summary>
    public static class ServiceContainer
    {
        /// <summary>
        /// Dictionary to hold services
        /// </summary>
        static readonly Dictionary<Type, Lazy<object>> services = new Dictionary<Type, Lazy<object>>();

        /// <summary>
        /// Registering the same type again replaces the earlier entry instead of throwing; objects
        /// already resolved from the old entry stay with whoever holds them.
        /// </summary>
        public static void Register<T>(Func<T> function)
        {
            services[typeof(T)] =
                new Lazy<object>(() => function());
        }

        public static T Resolve<T>()
        {
            return (T)Resolve(typeof(T));
        }

        public static object Resolve(Type type)
        {
            Lazy<object> service;
            if (services.TryGetValue(type, out service))
            {
                // Lazy runs the factory only on the first Value access and returns the cached
                // object after that; an exception from the factory surfaces here to the caller.
                return service.Value;
            }
            else throw new Exception("Service not found!");
        }
    }

    /// <summary>
    /// Flat property bag of trust, zone, hospital and ward ids and names, with no behaviour.
    /// </summary>
    public class HierarchyModel
    {
        public string pkTrustID
        {
            get;
            set;
        }


        public string TrustName
        {
            get;
            set;
        }

        public string zoneName
        {
            get;
            set;
        }


        public string pkZoneId
        {
            get;
            set;
        }

        public string hospitalCode
        {
            get;
            set;
        }


        public string HospitalName
        {
            get;
            set;
        }

        public string wardName
        {
            get;
            set;
        }


        public string pkWardId
        {
            get;
            set;
        }

    }

    /// <summary>
    /// Flat property bag that combines trust, ward, entry slot dates and ward area fields, each
    /// kept as a string.
    /// </summary>
    public class AreasForTrust 
    {
        public string TrustName
        {
            get;
            set;
        }


        public string pkTrustID
        {
            get;
            set;
        }

        public string fkWardTypeId
        {
            get;
            set;
        }

        public string pkWardId
        {
            get;
            set;
        }

        public string wardName
        {
            get;
            set;
        }

        public string EndDate
        {
            get;
            set;
        }

        public string StartDate
        {
            get;
            set;
        }

        public string areaName
        {
            get;
            set;
        }

        public string pkWardAreaId
        {
            get;
            set;
        }

        public string wardAreaType
        {
            get;
            set;
        }

    }
}
