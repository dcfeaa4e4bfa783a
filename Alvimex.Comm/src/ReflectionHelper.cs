/*
 * Reflection utilities that copy property values between objects and read or remove event
 * subscriptions. Clone and CopyProperties copy property values by name, so reference-type values
 * end up shared between source and target rather than duplicated. The event helpers come in two
 * forms: the first pair reads the delegate from a field named after the event, and the V2 pair
 * reads the Events EventHandlerList kept by component types such as WinForms controls. Both forms
 * locate fields through GetFieldInfo, which walks up the base types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Alvimex.Comm
{
    /// <summary>
    /// 反射相关的操作
    /// </summary>
    public static class ReflectionHelper
    {
        /// <summary>
        /// 克隆对象属性
        /// </summary>
        /// <param name="source">源对象</param>
        /// <param name="bindingAttr">可取可写的公开属性</param>
        /// <returns></returns>
        public static object Clone(this object source, System.Reflection.BindingFlags bindingAttr = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty)
        {
            // Returns null for a null source; if anything throws, it returns null or a partly
            // filled copy, and the error is only written to the console.
            object target = null;
            if (source != null)
            {
                try
                {
                    Type t = source.GetType();
                    // The type needs a public parameterless constructor; without one
                    // CreateInstance throws and the catch leaves target null.
                    target = System.Activator.CreateInstance(t);
                    PropertyInfo[] props = t.GetProperties(bindingAttr);
                    foreach (var prop in props)
                    {
                        Console.WriteLine("公共属性:" + prop.Name);
                        // Only properties with a public setter are copied, and values are assigned
                        // as they are, so a reference-type property points at the same object in
                        // both copies.
                        if (prop.CanWrite && prop.SetMethod?.IsPublic == true)
                        {
                            object value = prop.GetValue(source);
                            Console.WriteLine($"赋值属性:{prop.Name}={value}");
                            prop.SetValue(target, value);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("克隆属性出错," + ex.Message);
                }
            }
            return target;
        }

        /// <summary>
        /// 名称相同的属性复制
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <typeparam name="TTarget"></typeparam>
        /// <param name="source"></param>
        /// <param name="target"></param>
        public static void CopyProperties<TSource, TTarget>(TSource source, TTarget target)
        {
            if (source != null && target != null)
            {
                try
                {
                    // Properties come from the compile-time types TSource and TTarget, not from
                    // the runtime types, so properties that exist only on a derived runtime type
                    // are not copied.
                    var sProps = typeof(TSource).GetProperties();
                    var tProps = typeof(TTarget).GetProperties();
                    foreach (var sp in sProps)
                    {
                        // Matching uses only the exact name and writability; a type mismatch makes
                        // SetValue throw, and the catch rethrows it, leaving target with the
                        // properties copied so far.
                        var tp = tProps.FirstOrDefault(x => x.Name == sp.Name && x.CanWrite);
                        if (tp != null)
                        {
                            var val = sp.GetValue(source);
                            tp.SetValue(target, val);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// 获取事件订阅列表
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="eventName">事件名称</param>
        /// <returns></returns>
        public static Delegate[] GetEventHandlers(object obj, string eventName)
        {
            var delList = new List<Delegate>();
            var oType = obj.GetType();
            // A null obj throws here, whereas the V2 methods check for null first.
            if (obj.GetType().GetEvent(eventName) != null)
            {
                //获取字段信息
                var fieldInfo = GetFieldInfo(oType, eventName);
                object evtObj = fieldInfo?.GetValue(obj);
                if (evtObj != null && evtObj is Delegate)//赋值为null则停止
                {
                    var del = evtObj as Delegate;
                    // GetInvocationList splits a combined delegate into one entry per
                    // subscription, in subscription order.
                    delList = del.GetInvocationList().ToList();
                }
            }
            return delList.ToArray();
        }

        /// <summary>
        /// 移除对象的所有订阅函数
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="eventName"></param>
        /// <returns></returns>
        public static void RemoveEvenhandler(object obj, string eventName)
        {
            var oType = obj.GetType();
            var evtInfo = obj.GetType().GetEvent(eventName);
            if (evtInfo != null)
            {
                //获取字段信息
                var fieldInfo = GetFieldInfo(oType, eventName);
                object evtObj = fieldInfo?.GetValue(obj);
                if (evtObj != null && evtObj is Delegate)//赋值为null则停止
                {
                    var del = evtObj as Delegate;
                    var methodArr = del.GetInvocationList();
                    foreach (var method in methodArr)
                    {
                        // Each subscription is removed through the event's remove accessor, so any
                        // logic in that accessor runs once per handler.
                        evtInfo.RemoveEventHandler(obj, method);
                    }
                }
            }
        }

        /// <summary>
        /// 获取事件订阅信息
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="eventName"></param>
        /// <returns></returns>
        public static Delegate[] GetEventHandlersV2(object obj, string eventName)
        {
            List<Delegate> eList = new List<Delegate>();
            if (obj != null && !string.IsNullOrWhiteSpace(eventName))
            {
                BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.InvokeMethod | BindingFlags.GetField | BindingFlags.SetField | BindingFlags.GetProperty | BindingFlags.SetProperty;
                // For a Control, the key field is looked up as Event plus the name, so Click
                // becomes EventClick; for other types eventName itself is used as the field name.
                if (obj is Control)
                {
                    eventName = "Event" + eventName;
                }
                // Events is a non-public property on Component-based types; objects without it
                // return an empty result.
                var propInfo = obj.GetType().GetProperty("Events", flags);
                if (propInfo != null)
                {
                    var evts = propInfo.GetValue(obj) as EventHandlerList;
                    var fldInfo = GetFieldInfo(obj.GetType(), eventName);
                    if (fldInfo != null)
                    {
                        // The field's value is the key object in the list; GetValue ignores obj
                        // when the field is static.
                        var del = evts[fldInfo.GetValue(obj)];
                        if (del != null)
                        {
                            eList = del.GetInvocationList().ToList();
                        }
                    }
                }
            }
            return eList.ToArray();
        }

        /// <summary>
        /// 移除事件处理
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="eventName"></param>
        /// <returns></returns>
        public static void RemoveEvenhandlerV2(object obj, string eventName)
        {
            if (obj != null && !string.IsNullOrWhiteSpace(eventName))
            {
                BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.InvokeMethod | BindingFlags.GetField | BindingFlags.SetField | BindingFlags.GetProperty | BindingFlags.SetProperty;
                if (obj is Control)
                {
                    eventName = "Event" + eventName;
                }
                var propInfo = obj.GetType().GetProperty("Events", flags);
                if (propInfo != null)
                {
                    var fldInfo = GetFieldInfo(obj.GetType(), eventName);
                    if (fldInfo != null)
                    {
                        var key = fldInfo.GetValue(obj);
                        var evts = propInfo.GetValue(obj) as EventHandlerList;
                        // Removing the list's combined delegate for the key clears every handler
                        // registered under it in a single call.
                        evts?.RemoveHandler(key, evts[key]);
                    }
                }
            }
        }

        /// <summary>
        /// 判断对象的字段存在性
        /// </summary>
        /// <param name="t"></param>
        /// <param name="filedName"></param>
        /// <returns></returns>
        private static FieldInfo GetFieldInfo(Type t, string filedName)
        {
            FieldInfo fieldInfo = null;
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.InvokeMethod | BindingFlags.GetField | BindingFlags.SetField | BindingFlags.GetProperty | BindingFlags.SetProperty;
            // GetField does not return private fields declared in base classes, so the search
            // repeats on each base type until it finds a match or runs out of bases; the most
            // derived match wins.
            while (t != null && fieldInfo == null)
            {
                fieldInfo = t.GetField(filedName, flags);
                t = t.BaseType;
            }
            return fieldInfo;
        }
    }
}
