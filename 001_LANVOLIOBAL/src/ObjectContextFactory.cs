using System;
using System.Linq;
using System.Threading;
using System.Web;

namespace LANVOLIO.BAL
{
    public class ObjectContextFactory
    {
        public static TDataContext GetDataContext<TDataContext>()
           where TDataContext : System.Data.Entity.Core.Objects.ObjectContext, new()
        {
            return new TDataContext();
        }

        public static TDataContext GetDataContext<TDataContext>(string connectionString)
            where TDataContext : System.Data.Entity.Core.Objects.ObjectContext, new()
        {
            // The type needs a public constructor taking one string; otherwise Activator throws at
            // run time, which the new() constraint does not check.
            return (TDataContext)Activator.CreateInstance(typeof(TDataContext), new object[] { connectionString });
        }
        #region "Web Request Scoped Data Context"
        /// <summary>
        /// For a single web request only one data context can exist. If this persists across web reqeust the pageand data wont relect database change. This method needs to be called for every web method.WebMethod attribute to be set on the method
        /// </summary>
        /// <typeparam name="TDataContext"></typeparam>
        /// <returns></returns>
        public static TDataContext GetWebRequestScopedDataContext<TDataContext>()
            where TDataContext : System.Data.Entity.Core.Objects.ObjectContext, new()
        {

            return (TDataContext)GetWebRequestScopedDataContextInternal(typeof(TDataContext), null, null);
        }

        public static TDataContext GetWebRequestScopedDataContext<TDataContext>(string key)
            where TDataContext : System.Data.Entity.Core.Objects.ObjectContext, new()
        {
            return (TDataContext)GetWebRequestScopedDataContextInternal(typeof(TDataContext), key, null);
        }

        public static TDataContext GetWebRequestScopedDataContext<TDataContext>(string key, string connectionString)
            where TDataContext : System.Data.Entity.Core.Objects.ObjectContext, new()
        {
            return (TDataContext)GetWebRequestScopedDataContextInternal(typeof(TDataContext), key, connectionString);
        }

        /// <summary>
        /// For a single web request only one data context can exist. If this persists across web reqeust the pageand data wont relect database change. This method needs to be called for every web method.WebMethod attribute to be set on the method
        /// <param name="key">Key used in Thread.setData(Key) to set the data context</param>
        /// <param name="Type">Type of ObjectContext</param>
        /// <returns></returns>
        private static object GetWebRequestScopedDataContextInternal(Type type, string key, string connectionString)
        {
            object dataContext;

            //If this factory the static method is called from a web method there will be no web context at all. If in a web context  (ASP.net) 
            if (HttpContext.Current == null)
            {
                // Outside a web request nothing is cached, so each call returns a new context and
                // entities from one call are not tracked by another.
                if (connectionString == null)
                    dataContext = Activator.CreateInstance(type);
                else
                    dataContext = Activator.CreateInstance(type, new object[] { connectionString });
                return dataContext;
            }

            //final key would be something like __WRSCDC_<suppliedkey>
            if (key == null)
            {
                // The default key mixes the HttpContext hash and the remoting context ID, so two
                // requests never share a key even with the same type; different context types
                // without a key collide on the same slot.
                key = "__WRSCDC_" + HttpContext.Current.GetHashCode().ToString("x") + Thread.CurrentContext.ContextID.ToString();
            }

            // Items lives only for the current request, so a context cached here is dropped when
            // the request ends and the next request sees fresh database state.
            dataContext = HttpContext.Current.Items[key];
            // if not set....
            if (dataContext == null)
            {
                if (connectionString == null)
                    dataContext = Activator.CreateInstance(type);
                else
                    dataContext = Activator.CreateInstance(type, new object[] { connectionString });

                // Only a created instance is cached; a null would make every later call in the
                // request create again.
                if (dataContext != null)
                {
                    //Store it in the http context for another call in the current web request
                    HttpContext.Current.Items[key] = dataContext;
                }
            }

            return dataContext;
        }
        #endregion

        #region "Thread Scoped DataContext"
        //When its not a web request but in a thread for a client application
        //Dont need connection world
        public static TDataContext GetThreadScopedDataContext<TDataContext>()
            where TDataContext : System.Data.Entity.Core.Objects.ObjectContext, new()
        {
            return (TDataContext)GetThreadScopedDataContextInternal(typeof(TDataContext), null, null);
        }

        //When its not a web reqeust but, get thread scoped
        //Dont need connection world
        public static TDataContext GetThreadScopedDataContext<TDataContext>(string key)
            where TDataContext : System.Data.Entity.Core.Objects.ObjectContext, new()
        {

            return (TDataContext)GetThreadScopedDataContextInternal(typeof(TDataContext), key, null);
        }


        /// <summary>
        /// The cached context lives as long as the thread, so on pooled threads it survives across
        /// unrelated work and keeps its tracked entities.
        /// </summary>
        private static object GetThreadScopedDataContextInternal(Type type, string key, string ConnectionString)
        {
            if (key == null)
            {
                // Without a key the slot name depends only on the remoting context, so every
                // context type requested without a key shares one slot and the cast in the caller
                // fails for the second type.
                key = "__WRSCDC_" + Thread.CurrentContext.ContextID.ToString();
            }

            //LocalDataStoreSlot: Find the data store per thread using Thread.GetNamedDataSlot. Thread per dataslot is there
            LocalDataStoreSlot lstoreslot = Thread.GetNamedDataSlot(key);
            Object obj = null;

            //If data slot exists then get the object from the slot
            if (lstoreslot != null)
            {
                // A named slot is process-wide but the data in it is per thread, so each thread
                // sees its own context under the same name.
                obj = Thread.GetData(lstoreslot);
            }

            //If not object is not there in the slot with taht key then create it
            if (obj == null)
            {
                if (ConnectionString == null)
                    obj = Activator.CreateInstance(type);
                else
                    obj = Activator.CreateInstance(type, new object[] { ConnectionString });

                if (obj != null)
                {
                    //No slot created for this thread. This is selected by the thraed. Create a new named slot and add the created objected into it
                    if (lstoreslot == null)
                    {
                        // Allocating a name that already exists throws, so this runs only when
                        // GetNamedDataSlot returned null.
                        lstoreslot = Thread.AllocateNamedDataSlot(key);
                    }

                    //This sets this slot with this lstoreslot which has the created object
                    Thread.SetData(lstoreslot, obj);
                }
            }

            return obj;
        }


        #endregion

        #region "Request Scoped DataContext"
        //When its not a web request but in a thread for a client application
        public static TDataContext GetScopedDataContext<TDataContext>(string key, string connectionString)
        {
            //ScopedDataContext key:
            //When its a web request context, then use the web request method 
            //(GetWebRequestScopedDataContextInternal) else user thread scoped method
            if (HttpContext.Current != null)
            {
                // Web requests cache in HttpContext.Items; anything else falls back to a
                // per-thread slot, so the same key can map to different contexts on different
                // paths.
                return (TDataContext)GetWebRequestScopedDataContextInternal(typeof(TDataContext), key, connectionString);
            }
            else
            {
                return (TDataContext)GetThreadScopedDataContextInternal(typeof(TDataContext), key, connectionString);
            }

        }

        //Data Context will differ depending on web/WCF environemnt or if its just a thread
        //if NO key is supplied then the key is randomly generated. because at some place the context is created with key and used at some other place without key. the context creation and usage is in differenent classes.
        //U can use singleton if u know in which class and which method creation od the context happen first. but that may not happen most of the times
        //When its not a webrequest but in a thread for a client application
        public static TDataContext GetScopedDataContext<TDataContext>(string key)
        {
            //ScopedDataContext key:
            //When its a web request context, then use the web request method 
            //(GetWebRequestScopedDataContextInternal) else user thread scoped method
            if (HttpContext.Current != null)
            {
                return (TDataContext)GetWebRequestScopedDataContextInternal(typeof(TDataContext), key, null);
            }
            else
            {
                return (TDataContext)GetThreadScopedDataContextInternal(typeof(TDataContext), key, null);
            }
        }

        /// <summary>
        /// With no key the web path keys by request and the thread path by remoting context, so
        /// callers in one request share one context of the first type asked for.
        /// </summary>
        public static TDataContext GetScopedDataContext<TDataContext>()
        {
            //ScopedDataContext key:
            //When its a web request context, then use the web request method 
            //(GetWebRequestScopedDataContextInternal) else user thread scoped method
            if (HttpContext.Current != null)
            {
                return (TDataContext)GetWebRequestScopedDataContextInternal(typeof(TDataContext), null, null);
            }
            else
            {
                return (TDataContext)GetThreadScopedDataContextInternal(typeof(TDataContext), null, null);
            }
        }

        #endregion
    }
}
