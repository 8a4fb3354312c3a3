using System;
using System.Threading;
using System.Windows.Forms;

namespace SupportLibrary.AsyncCall
{
    /// <summary>
    /// Handles an asynchronous call of a method.<br />
    /// <br />
    /// Four possible methods are allowed:<br />
    ///  - dVoidMethod: void MyMethodV(): uses  cAsyncCall.BeginInvoke(MyMethodV)  , returns nothing<br />
    ///  - dVoidMethodObject: void MyMethodVO(object arg): uses  cAsyncCall.BeginInvoke(MyMethodVO, arg)  , returns nothing, only one argument allowed<br />
    ///  - dObjectMethodObject: object MyMethodOO(object arg): uses  object result = cAsyncCall.EndInvoke( cAsyncCall.BeginInvoke(MyMethodOO, arg) )  , returns an object, only one argument allowed<br />
    ///  - dVoidMethodObjectArray: void MyMethodVM(object[] args): uses  cAsyncCall.BeginInvoke(MyMethodVM, args)  , returns nothing, multiple arguments possible<br />
    /// <br />
    /// Don't forget that the wrong type of delegate for your method does not throw any compile or runtime error.<br />
    /// Different methods can't call BeginInvoke or EndInvoke directly, there is a "cannot convert from 'method group' to 'System.IAsyncResult'" compiler error.<br />
    /// </summary>
    public class cAsyncCall
    {
        #region Methods, all private because cAsyncCall should never be instantiated

        /// <summary>
        /// Handles an asynchronous call of a method.<br />
        /// Four possible methods are allowed:<br />
        ///  - dVoidMethod: void MyMethodV(): uses  cAsyncCall.BeginInvoke(MyMethodV)  , returns nothing<br />
        ///  - dVoidMethodObject: void MyMethodVO(object arg): uses  cAsyncCall.BeginInvoke(MyMethodVO, arg)  , returns nothing, only one argument allowed<br />
        ///  - dObjectMethodObject: object MyMethodOO(object arg): uses  object result = cAsyncCall.EndInvoke( cAsyncCall.BeginInvoke(MyMethodOO, arg) )  , returns an object, only one argument allowed<br />
        ///  - dVoidMethodObjectArray: void MyMethodVM(object[] args): uses  cAsyncCall.BeginInvoke(MyMethodVM, args)  , returns nothing, multiple arguments possible
        /// 
        /// Don't forget that the wrong type of delegate for your method does not throw any compile or runtime error.
        /// Different methods can't call BeginInvoke or EndInvoke directly, there is a "cannot convert from 'method group' to 'System.IAsyncResult'" compiler error.
        /// </summary>
        /// <param name="method">Void method without argument which should be executed</param>
        private cAsyncCall(SupportLibrary.Delegates.dVoidMethod method)
        {
            // The constructor starts the call at once; index 0 tells StartInvoke and EndInvoke to
            // use m_method1.
            m_result = null;
            m_method1 = method;
            // index must match the delegate field that was just set, because StartInvoke and
            // EndInvoke choose the field by this number alone.
            index = 0;
            // StartInvoke reads index and the delegate field, so it has to run after both are set.
            StartInvoke();
        }
        /// <summary>
        /// Handles an asynchronous call of a method.<br />
        /// Four possible methods are allowed:<br />
        ///  - dVoidMethod: void MyMethodV(): uses  cAsyncCall.BeginInvoke(MyMethodV)  , returns nothing<br />
        ///  - dVoidMethodObject: void MyMethodVO(object arg): uses  cAsyncCall.BeginInvoke(MyMethodVO, arg)  , returns nothing, only one argument allowed<br />
        ///  - dObjectMethodObject: object MyMethodOO(object arg): uses  object result = cAsyncCall.EndInvoke( cAsyncCall.BeginInvoke(MyMethodOO, arg) )  , returns an object, only one argument allowed<br />
        ///  - dVoidMethodObjectArray: void MyMethodVM(object[] args): uses  cAsyncCall.BeginInvoke(MyMethodVM, args)  , returns nothing, multiple arguments possible
        /// 
        /// Don't forget that the wrong type of delegate for your method does not throw any compile or runtime error.
        /// Different methods can't call BeginInvoke or EndInvoke directly, there is a "cannot convert from 'method group' to 'System.IAsyncResult'" compiler error.
        /// </summary>
        /// <param name="method">Void method with 1 object argument which should be executed</param>
        /// <param name="arg">Object argument for the method, e.g. a string</param>
        private cAsyncCall(SupportLibrary.Delegates.dVoidMethodObject method, Object arg)
        {
            m_result = null;
            m_method2 = method;
            m_arg = arg;
            // index 1 pairs with m_method2 and m_arg.
            index = 1;
            // m_arg must be set before this call, because it is passed to BeginInvoke here.
            StartInvoke();
        }
        /// <summary>
        /// Handles an asynchronous call of a method.<br />
        /// Four possible methods are allowed:<br />
        ///  - dVoidMethod: void MyMethodV(): uses  cAsyncCall.BeginInvoke(MyMethodV)  , returns nothing<br />
        ///  - dVoidMethodObject: void MyMethodVO(object arg): uses  cAsyncCall.BeginInvoke(MyMethodVO, arg)  , returns nothing, only one argument allowed<br />
        ///  - dObjectMethodObject: object MyMethodOO(object arg): uses  object result = cAsyncCall.EndInvoke( cAsyncCall.BeginInvoke(MyMethodOO, arg) )  , returns an object, only one argument allowed<br />
        ///  - dVoidMethodObjectArray: void MyMethodVM(object[] args): uses  cAsyncCall.BeginInvoke(MyMethodVM, args)  , returns nothing, multiple arguments possible<br />
        /// <br />
        /// Don't forget that the wrong type of delegate for your method does not throw any compile or runtime error.<br />
        /// Different methods can't call BeginInvoke or EndInvoke directly, there is a "cannot convert from 'method group' to 'System.IAsyncResult'" compiler error.<br />
        /// </summary>
        /// <param name="method">Object method with 1 object argument which should be executed</param>
        /// <param name="arg">Object argument for the method, e.g. a string</param>
        private cAsyncCall(SupportLibrary.Delegates.dObjectMethodObject method, Object arg)
        {
            m_result = null;
            m_method3 = method;
            m_arg = arg;
            // index 2 is the only kind whose EndInvoke result is kept in m_result.
            index = 2;
            StartInvoke();
        }
        /// <summary>
        /// Handles an asynchronous call of a method.<br />
        /// Four possible methods are allowed:<br />
        ///  - dVoidMethod: void MyMethodV(): uses  cAsyncCall.BeginInvoke(MyMethodV)  , returns nothing<br />
        ///  - dVoidMethodObject: void MyMethodVO(object arg): uses  cAsyncCall.BeginInvoke(MyMethodVO, arg)  , returns nothing, only one argument allowed<br />
        ///  - dObjectMethodObject: object MyMethodOO(object arg): uses  object result = cAsyncCall.EndInvoke( cAsyncCall.BeginInvoke(MyMethodOO, arg) )  , returns an object, only one argument allowed<br />
        ///  - dVoidMethodObjectArray: void MyMethodVM(object[] args): uses  cAsyncCall.BeginInvoke(MyMethodVM, args)  , returns nothing, multiple arguments possible<br />
        /// <br />
        /// Don't forget that the wrong type of delegate for your method does not throw any compile or runtime error.<br />
        /// Different methods can't call BeginInvoke or EndInvoke directly, there is a "cannot convert from 'method group' to 'System.IAsyncResult'" compiler error.<br />
        /// </summary>
        /// <param name="method">Void method with multiple object arguments which should be executed</param>
        /// <param name="arg_array">Array of object arguments buildable via new object[] { arg1, arg2, arg3, ... }</param>
        private cAsyncCall(SupportLibrary.Delegates.dVoidMethodObjectArray method, Object[] arg_array)
        {
            m_result = null;
            m_method4 = method;
            m_arg_array = arg_array;
            // index 3 pairs with m_method4 and m_arg_array. The array itself is passed on, not its
            // elements.
            index = 3;
            StartInvoke();
        }

        /// <summary>
        /// Internal method which is called by all constructors, it modifies the private variable m_ar, which stores the return value of the asynchronous call
        /// </summary>
        private void StartInvoke()
        {
            // m_ar is reset first, so a null delegate leaves no handle. WaitOne then returns false
            // and EndInvoke returns null without touching the delegate.
            m_ar = null;
            switch (index)
            {
                case 0:
                    // A null delegate starts nothing. This is the only case where m_ar stays null
                    // for a valid index.
                    if (m_method1 != null)
                        m_ar = m_method1.BeginInvoke(null, null);
                    break;
                case 1:
                    if (m_method2 != null)
                        m_ar = m_method2.BeginInvoke(m_arg, null, null);
                    break;
                case 2:
                    if (m_method3 != null)
                        m_ar = m_method3.BeginInvoke(m_arg, null, null);
                    break;
                case 3:
                    if (m_method4 != null)
                        m_ar = m_method4.BeginInvoke(m_arg_array, null, null);
                    break;
                // None of the constructors sets another index, so this branch leaves m_ar null.
                default:
                    break;
            }
        }
        #endregion

        #region Wrapper methods to hide BeginInvoke and EndInvoke methods and hide the fact that we don't need an instance of cAsyncCall for EndInvoke

        /// <summary>
        /// Handles an asynchronous call of a method.<br />
        /// Four possible methods are allowed:<br />
        ///  - dVoidMethod: void MyMethodV(): uses  cAsyncCall.BeginInvoke(MyMethodV)  , returns nothing<br />
        ///  - dVoidMethodObject: void MyMethodVO(object arg): uses  cAsyncCall.BeginInvoke(MyMethodVO, arg)  , returns nothing, only one argument allowed<br />
        ///  - dObjectMethodObject: object MyMethodOO(object arg): uses  object result = cAsyncCall.EndInvoke( cAsyncCall.BeginInvoke(MyMethodOO, arg) )  , returns an object, only one argument allowed<br />
        ///  - dVoidMethodObjectArray: void MyMethodVM(object[] args): uses  cAsyncCall.BeginInvoke(MyMethodVM, args)  , returns nothing, multiple arguments possible<br />
        /// <br />
        /// Don't forget that the wrong type of delegate for your method does not throw any compile or runtime error.<br />
        /// Different methods can't call BeginInvoke or EndInvoke directly, there is a "cannot convert from 'method group' to 'System.IAsyncResult'" compiler error.<br />
        /// </summary>
        /// <param name="method">Void method without argument which should be executed</param>
        /// <returns>cAsyncCall object that internally stores m_ar, which should be passed to cAsyncCall.EndInvoke at some time</returns>
        public static cAsyncCall BeginInvoke(SupportLibrary.Delegates.dVoidMethod method)
        {
            // The returned object already has the method running in the background. Keep it so the
            // call can be waited for or ended later.
            return new cAsyncCall(method);
        }
        /// <summary>
        /// Handles an asynchronous call of a method.<br />
        /// Four possible methods are allowed:<br />
        ///  - dVoidMethod: void MyMethodV(): uses  cAsyncCall.BeginInvoke(MyMethodV)  , returns nothing<br />
        ///  - dVoidMethodObject: void MyMethodVO(object arg): uses  cAsyncCall.BeginInvoke(MyMethodVO, arg)  , returns nothing, only one argument allowed<br />
        ///  - dObjectMethodObject: object MyMethodOO(object arg): uses  object result = cAsyncCall.EndInvoke( cAsyncCall.BeginInvoke(MyMethodOO, arg) )  , returns an object, only one argument allowed<br />
        ///  - dVoidMethodObjectArray: void MyMethodVM(object[] args): uses  cAsyncCall.BeginInvoke(MyMethodVM, args)  , returns nothing, multiple arguments possible<br />
        /// <br />
        /// Don't forget that the wrong type of delegate for your method does not throw any compile or runtime error.<br />
        /// Different methods can't call BeginInvoke or EndInvoke directly, there is a "cannot convert from 'method group' to 'System.IAsyncResult'" compiler error.<br />
        /// </summary>
        /// <param name="method">Void method with 1 object argument which should be executed</param>
        /// <param name="arg">Object argument for the method, e.g. a string</param>
        /// <returns>cAsyncCall object that internally stores m_ar, which should be passed to cAsyncCall.EndInvoke at some time</returns>
        public static cAsyncCall BeginInvoke(SupportLibrary.Delegates.dVoidMethodObject method, Object arg)
        {
            return new cAsyncCall(method, arg);
        }
        /// <summary>
        /// Handles an asynchronous call of a method.<br />
        /// Four possible methods are allowed:<br />
        ///  - dVoidMethod: void MyMethodV(): uses  cAsyncCall.BeginInvoke(MyMethodV)  , returns nothing<br />
        ///  - dVoidMethodObject: void MyMethodVO(object arg): uses  cAsyncCall.BeginInvoke(MyMethodVO, arg)  , returns nothing, only one argument allowed<br />
        ///  - dObjectMethodObject: object MyMethodOO(object arg): uses  object result = cAsyncCall.EndInvoke( cAsyncCall.BeginInvoke(MyMethodOO, arg) )  , returns an object, only one argument allowed<br />
        ///  - dVoidMethodObjectArray: void MyMethodVM(object[] args): uses  cAsyncCall.BeginInvoke(MyMethodVM, args)  , returns nothing, multiple arguments possible<br />
        /// <br />
        /// Don't forget that the wrong type of delegate for your method does not throw any compile or runtime error.<br />
        /// Different methods can't call BeginInvoke or EndInvoke directly, there is a "cannot convert from 'method group' to 'System.IAsyncResult'" compiler error.<br />
        /// </summary>
        /// <param name="method">Object method with 1 object argument which should be executed</param>
        /// <param name="arg">Object argument for the method, e.g. a string</param>
        /// <returns>cAsyncCall object that internally stores m_ar, which should be passed to cAsyncCall.EndInvoke at some time</returns>
        public static cAsyncCall BeginInvoke(SupportLibrary.Delegates.dObjectMethodObject method, Object arg)
        {
            return new cAsyncCall(method, arg);
        }
        /// <summary>
        /// Handles an asynchronous call of a method.<br />
        /// Four possible methods are allowed:<br />
        ///  - dVoidMethod: void MyMethodV(): uses  cAsyncCall.BeginInvoke(MyMethodV)  , returns nothing<br />
        ///  - dVoidMethodObject: void MyMethodVO(object arg): uses  cAsyncCall.BeginInvoke(MyMethodVO, arg)  , returns nothing, only one argument allowed<br />
        ///  - dObjectMethodObject: object MyMethodOO(object arg): uses  object result = cAsyncCall.EndInvoke( cAsyncCall.BeginInvoke(MyMethodOO, arg) )  , returns an object, only one argument allowed<br />
        ///  - dVoidMethodObjectArray: void MyMethodVM(object[] args): uses  cAsyncCall.BeginInvoke(MyMethodVM, args)  , returns nothing, multiple arguments possible<br />
        /// <br />
        /// Don't forget that the wrong type of delegate for your method does not throw any compile or runtime error.<br />
        /// Different methods can't call BeginInvoke or EndInvoke directly, there is a "cannot convert from 'method group' to 'System.IAsyncResult'" compiler error.<br />
        /// </summary>
        /// <param name="method">Void method with multiple object arguments which should be executed</param>
        /// <param name="arg_array">Array of object arguments buildable via new object[] { arg1, arg2, arg3, ... }</param>
        /// <returns>cAsyncCall object that internally stores m_ar, which should be passed to cAsyncCall.EndInvoke at some time</returns>
        public static cAsyncCall BeginInvoke(SupportLibrary.Delegates.dVoidMethodObjectArray method, Object[] arg_array)
        {
            return new cAsyncCall(method, arg_array);
        }
        /// <summary>
        /// Ends the invocation of an asynchronous call of a method.<b />
        /// If the asynchronous method has a return value, it is returned here.<br />
        /// <br />
        /// Maybe use cAsyncCall.Waitone()  before calling  cAsyncCall.EndInvoke(async)  .
        /// </summary>
        /// <param name="async">The object which is returned by the call of cAsyncCall.BeginInvoke(method) which originally started the asynchronous operation.</param>
        /// <returns>If the asynchronous method called by cAsyncCall.BeginInvoke() has a return value, it is returned here</returns>
        public static Object EndInvoke(cAsyncCall async)
        {
            // A null instance returns null instead of throwing.
            if (async != null)
            {
                // When m_ar is null no call was started, and no delegate EndInvoke may be called.
                if (async.m_ar != null)
                {
                    // m_result is cleared, so the void kinds always return null even after an
                    // earlier call.
                    async.m_result = null;
                    // The delegate's EndInvoke blocks until the method has finished. It rethrows
                    // any exception the method threw, and it may be called only once for each
                    // started call.
                    switch (async.index)
                    {
                        case 0:
                            async.m_method1.EndInvoke(async.m_ar);
                            break;
                        case 1:
                            async.m_method2.EndInvoke(async.m_ar);
                            break;
                        case 2:
                            // Example: a dObjectMethodObject that returns "done" makes EndInvoke
                            // return "done". All other kinds return null.
                            async.m_result = async.m_method3.EndInvoke(async.m_ar);
                            break;
                        case 3:
                            async.m_method4.EndInvoke(async.m_ar);
                            break;
                        default:
                            break;
                    }
                    return async.m_result;
                }
            }
            return null;
        }
        /// <summary>
        /// Internal wrapper method, uses WaitHandle.WaitOne()<br />
        /// If m_ar was not set because no method was passed to "cAsyncCall.BeginInvoke(...)", the result is always false.<br />
        /// </summary>
        /// <returns>Returns true if the asynchronous method ended because it was successfully finished, see also WaitHandle.WaitOne() documentation; returns false if the asynchronous method was not finished.</returns>
        public bool WaitOne()
        {
            if (m_ar != null)
            {
                // This waits with no timeout, so it can block forever if the method never ends.
                m_ar.AsyncWaitHandle.WaitOne();
                // After the unbounded wait IsCompleted is true, so this overload returns true
                // whenever a call was started.
                return m_ar.IsCompleted;
            }
            else
                return false;
        }
        /// <summary>
        /// Internal wrapper method, uses WaitHandle.WaitOne()<br />
        /// If m_ar was not set because no method was passed to "cAsyncCall.BeginInvoke(...)", the result is always false.<br />
        /// </summary>
        /// <param name="milliseconds">Maximum milliseconds to wait for the method to finish</param>
        /// <returns>Returns true if the asynchronous method ended because it was successfully finished, see also WaitHandle.WaitOne() documentation; returns false if the asynchronous method was not finished within milliseconds.</returns>
        public bool WaitOne(int milliseconds)
        {
            // Without a started call there is nothing to wait on, so the result is false.
            if (m_ar != null)
            {
                // The return value of WaitOne is ignored. The result comes from IsCompleted, which
                // is false when the time ran out first.
                m_ar.AsyncWaitHandle.WaitOne(milliseconds, false);
                return m_ar.IsCompleted;
            }
            return false;
        }
        #endregion

        #region All kind of declaration of variables and method delegates, this is why this class exists at all

        // asynchronous invokation possibilities, what to execute, an object to store
        
        /// <summary>
        /// Delegate to store the method of form  void MyMethodV()  , this delegate will return void but has no arguments<br />
        /// <br />
        /// Asynchronous invokation:  BeginInvoke / EndInvoke  .<br />
        /// <br />
        /// Example for a method which can be passed:<br />
        ///   private void Form_Application1_openFileDialog1_FileOk()<br />
        /// </summary>
        private SupportLibrary.Delegates.dVoidMethod m_method1;
        /// <summary>
        /// Delegate to store the method of form  void MyMethodVO(object arg)  , this delegate will return void but have an object as an argument<br />
        /// <br />
        /// Asynchronous invokation:  BeginInvoke / EndInvoke  .<br />
        /// <br />
        /// Example for a method which can be passed:<br />
        ///   private void Form_Application1_Show_Picturebox(object arg)<br />
        /// </summary>
        private SupportLibrary.Delegates.dVoidMethodObject m_method2;
        /// <summary>
        /// Delegate to store the method of form  object MyMethodOO(object arg) , this delegate will return an object and has an object as argument<br />
        /// <br />
        /// Asynchronous invokation:  BeginInvoke / EndInvoke  .<br />
        /// <br />
        /// Example for a method which can be passed:<br />
        ///  private object Form_Application1_Show_Picturebox(object arg)<br />
        /// </summary>
        private SupportLibrary.Delegates.dObjectMethodObject m_method3;
        /// <summary>
        /// Delegate to store the method of form  void MyMethodVM(object[] args) , this delegate will return void and has an array of objects as arguments<br />
        /// allows multiple objects as arguments from  object[] args  , so you can pass any number of arguments with this asynchronous method.<br />
        /// <br />
        /// Asynchronous invokation:  BeginInvoke / EndInvoke  .<br />
        /// <br />
        /// Example for a method which can be passed:<br />
        ///  private void Form_Application1_Show_Picturebox(object[] args)<br />
        /// </summary>
        private SupportLibrary.Delegates.dVoidMethodObjectArray m_method4;

        /// <summary>
        /// Object argument for the function in form  void MyMethodVO(object arg)  or  object MyMethodOO(object arg)  .
        /// </summary>
        private Object m_arg;

        /// <summary>
        /// Array of object arguments for the function in form  dVoidMethodObjectArray MyMethodM(object[] arg_array) .
        /// </summary>
        private Object[] m_arg_array;

        /// <summary>
        /// Object result for the function in form  object MyMethodOO(object arg)  .
        /// </summary>
        private Object m_result;

        /// <summary>
        /// Which kind of method was executed, depends on the constructor used for cAsyncCall<br />
        ///  - dfMethod which called cAsyncCall(method) : void MyMethod()  :  index = 0<br />
        ///  - dfMethod_Object which called cAsyncCall(method, obj) : void MyMethod(object obj)  :  index = 1<br />
        ///  - dfMethod_Object_Object which called cAsyncCall(method, obj) : object MyMethod(object obj)  :  index = 2<br />
        ///  - dfMethod_Object_Array which called cAsyncCall(method, obj) : void MyMethod2(object[] args)  :  index = 3<br />
        /// </summary>
        private int index;
        /// <summary>
        /// Result of BeginInvoke, used to wait for the asynchronous call and to end it.
        /// </summary>
        private IAsyncResult m_ar;
        #endregion
    }
}
