/*
 * Reflection utilities. GetInstance builds an object of a type by choosing a public constructor
 * that fits the given arguments, falling back to a public static property, method or field of that
 * type. The other methods read or detach the handlers behind an event, either from a backing field
 * holding the delegate or, for classes with an Events list, from the EventHandlerList entry keyed
 * by a field's value. The event methods share GetFieldInfo, which searches a type and its base
 * types for a field by name.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace ALVIMEX.Controls;

internal static class ReflectionHelper
{
    public static T? GetInstance<T>(params object?[]? parameters) where T : class
    {
        T? instance = null;
        var type = typeof(T);
        ConstructorInfo constructorInfo = null!;
        try
        {
            var cis = type.GetConstructors();
            // 无参的构造函数
            if (parameters == null || parameters.Length < 1)
            {
                // With no arguments, a parameterless constructor is preferred, else one whose
                // parameters all have defaults; a parameter without a default reports DBNull.Value
                // as its DefaultValue.
                constructorInfo = cis.FirstOrDefault(x => x.GetParameters().Length == 0)!;
                if (constructorInfo == null)
                {
                    constructorInfo = cis
                        .FirstOrDefault(x => x
                                            .GetParameters()
                                            .Where(p => p.DefaultValue == DBNull.Value)
                                            .Count() == 0
                    )!;
                }
            }
            // 含有参数的构造函数  数量相同  或者  默认值+匹配不可缺省参数的个数相同
            else if (parameters.Count(x => x == null) > 0)
            {
                // When any argument is null its type is unknown, so the first constructor with
                // exactly as many parameters as arguments is taken.
                constructorInfo = type.GetConstructors().FirstOrDefault(x => x.GetParameters().Length == parameters.Length)!;
                if (constructorInfo == null)
                {
                    constructorInfo = cis.FirstOrDefault(x => x.GetParameters().Where(p => p.DefaultValue != DBNull.Value).Count() == parameters.Length)!;
                }
            }
            else
            {
                // With all arguments non-null, their runtime types are used to look up a public
                // constructor with matching parameter types.
                var @params = parameters.Select(x => x!.GetType()).ToArray();
                constructorInfo = type.GetConstructor(@params)!;
            }
            if (constructorInfo != null)
            {
                if (parameters == null || parameters.Length < 1)
                {
                    // In the no-argument case each parameter is passed Type.Missing so Invoke uses
                    // its default value; a parameterless constructor gets an empty array.
                    parameters = constructorInfo.GetParameters().Select(_ => Type.Missing).ToArray();
                }
                instance = constructorInfo?.Invoke(parameters) as T;
            }
            else
            {
                //静态属性
                var propertyInfo = type.GetProperties(BindingFlags.Static | BindingFlags.Public).FirstOrDefault(x => type.Equals(x.PropertyType));
                // With no usable constructor, the first public static property typed as T supplies
                // the instance; failing that, a static method returning T, called with the same
                // arguments; failing that, a static field of type T.
                if (propertyInfo != null)
                {
                    instance = propertyInfo.GetValue(null) as T;
                }
                else
                {
                    //静态方法
                    var methodInfo = type.GetMethods(BindingFlags.Static | BindingFlags.Public).FirstOrDefault(x => type.Equals(x.ReturnType));
                    if (methodInfo != null)
                    {
                        instance = methodInfo.Invoke(null, parameters) as T;
                    }
                    else
                    {
                        //静态字段
                        var fieldInfo = type.GetFields(BindingFlags.Static | BindingFlags.Public).FirstOrDefault(x => type.Equals(x.FieldType));
                        if (fieldInfo != null)
                        {
                            instance = fieldInfo.GetValue(null) as T;
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Any reflection or constructor exception is only written to the console, and null is
            // returned.
            Console.WriteLine(ex.Message);
        }
        return instance;
    }

    /// <summary>
    /// 获取事件绑定的方法列表
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="eventName"></param>
    /// <returns></returns>
    public static Delegate[] GetEventHandlers(object obj, string eventName)
    {
        List<Delegate> list = new List<Delegate>();
        Type type = obj.GetType();
        // Relies on a field named like the event, as with field-like events, whose
        // compiler-generated backing field shares the event name; its delegate is split into the
        // individual handlers.
        if (obj.GetType().GetEvent(eventName) != null)
        {
            object? eventValue = GetFieldInfo(type, eventName)?.GetValue(obj);
            if (eventValue != null && eventValue is Delegate)
            {
                list = (eventValue as Delegate)!.GetInvocationList().ToList();
            }
        }
        // Empty when the event is unknown, no field of that name exists, or it holds no delegate.
        return list.ToArray();
    }


    /// <summary>
    /// 移除事件绑定的方法
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="eventName"></param>
    public static void RemoveEventHandler(this object obj, string eventName)
    {
        Type type = obj.GetType();
        EventInfo eventInfo = obj.GetType().GetEvent(eventName);
        if (eventInfo != null)
        {
            object? eventValue = GetFieldInfo(type, eventName)?.GetValue(obj);

            if (eventValue != null && eventValue is Delegate)
            {
                var @delegate = eventValue as Delegate;
                // Delegates are immutable, so this invocation list stays intact while each handler
                // is detached one at a time through the event's remove accessor.
                foreach (var d in @delegate!.GetInvocationList())
                {
                    eventInfo.RemoveEventHandler(obj, d);
                }
            }
        }
    }

    /// <summary>
    /// 获取事件绑定的方法列表
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="eventName"></param>
    /// <returns></returns>
    public static Delegate[] GetEventHandlersV2(object obj, string eventName)
    {
        List<Delegate> list = new List<Delegate>();

        if (obj != null && !string.IsNullOrWhiteSpace(eventName))
        {
            BindingFlags flag = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.InvokeMethod;
            flag |= BindingFlags.GetField | BindingFlags.SetField | BindingFlags.GetProperty | BindingFlags.SetProperty;

            // For controls the name is prefixed, so "Click" is looked up as the field
            // "EventClick".
            if (obj is Control)
            {
                eventName = "Event" + eventName;
            }

            // Events is the protected EventHandlerList of Component-derived classes; NonPublic in
            // the flags lets it be found.
            PropertyInfo? propertyInfo = obj.GetType().GetProperty("Events", flag);
            if (propertyInfo != null)
            {
                EventHandlerList? evenList = propertyInfo.GetValue(obj) as EventHandlerList;

                var fieldInfo = GetFieldInfo(obj.GetType(), eventName);
                if (fieldInfo != null)
                {
                    // The field's value serves as the key into the list, and the delegate stored
                    // under that key is split into its handlers.
                    var disposedEventHandle = evenList![fieldInfo.GetValue(obj)] as Delegate;
                    if (disposedEventHandle != null)
                    {
                        list = disposedEventHandle.GetInvocationList().ToList();
                    }
                }
            }
        }
        // Empty when the object is null, the name is blank, or no list, key field or stored
        // delegate is found.
        return list.ToArray();
    }


    /// <summary>
    /// 移除事件绑定的方法
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="eventName"></param>
    public static void RemoveEvenhandlerV2(object obj, string eventName)
    {
        if (obj != null && !string.IsNullOrWhiteSpace(eventName))
        {
            BindingFlags flag = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.InvokeMethod;
            flag |= BindingFlags.GetField | BindingFlags.SetField | BindingFlags.GetProperty | BindingFlags.SetProperty;

            if (obj is Control)
            {
                eventName = "Event" + eventName;
            }

            PropertyInfo pi = obj.GetType().GetProperty("Events", flag);
            if (pi != null)
            {
                var fieldInfo = GetFieldInfo(obj.GetType(), eventName);
                if (fieldInfo != null)
                {
                    // Removing the whole delegate stored under the key detaches every handler
                    // combined in it at once.
                    var key = fieldInfo.GetValue(obj);
                    var evenList = pi.GetValue(obj) as EventHandlerList;
                    evenList?.RemoveHandler(key!, evenList[key!]);
                }
            }
        }
    }

    /// <summary>
    /// Walks from the given type up through its base types, because GetField does not return
    /// private fields declared in a base class; returns null when no type in the chain has the
    /// field.
    /// </summary>
    private static FieldInfo GetFieldInfo(Type type, string filedName)
    {
        FieldInfo fieldInfo = null!;
        BindingFlags flag = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.InvokeMethod;
        flag |= BindingFlags.GetField | BindingFlags.SetField | BindingFlags.GetProperty | BindingFlags.SetProperty;

        while (type != null && fieldInfo == null)
        {
            fieldInfo = type.GetField(filedName, flag);
            type = type.BaseType;
        }
        return fieldInfo;
    }
}
