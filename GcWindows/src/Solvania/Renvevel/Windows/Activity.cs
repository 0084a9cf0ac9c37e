/*
 * Defines the contract for an activity that wraps one feature call, which Activity_Generic
 * implements. The base class has a lifecycle surface (TimeOut, run, Status, creation time, expiry,
 * WorkItemId) and virtual hooks that describe the request (action, timeout in milliseconds,
 * argument and JSON strings, parallel limit). It also has five abstract members that every
 * subclass must supply: arguments, activityId, conversationId, onResultReceived and
 * onErrorResultReceived. ActivityArgument carries one entry of the arguments list.
 * Activity_Generic overrides all five abstract members plus timeout, getArgumentsStr and
 * maxActiveActivityCount, and adds the static sendWorkItem.
 */
namespace Solvania.Renvevel.Windows
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Concurrent;
    using Solvania.Renvevel.Colors;
    using Solvania.Renvevel.Geometry;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// 针对AI功能实现的活动封装基类
    /// 各种功能需实现protected抽象方法（这些方法只在Activity_Manager内部使用）
    /// 各种功能如果要创建和使用该类型的实例，须通过Activity_Manager的相关方法
    /// </summary>
    public abstract class Activity
    {
        /// <summary>
        /// 活动实例封装的功能调用的生存时间
        ///  对应活动实例的Timeout()
        /// </summary>
        public virtual TimeSpan TimeOut
        {
            // Virtual so a subclass can report its own lifetime as a TimeSpan, next to the int
            // millisecond value returned by timeout().
            get
            {
                // The base getter raises Runtime.Exception, so a subclass whose TimeOut is read
                // needs its own override.
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        /// <summary>
        /// 功能实现的活动执行方法（无参数），
        /// 将启动功能的执行（重要步骤）
        /// </summary>
        public void run()
        {
            // run is not virtual, so subclasses cannot replace it, and as written every call
            // raises Runtime.Exception.
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// 活动实例状态
        /// </summary>
        public ActivityStatus Status
        {
            // Status is read and written through the same base accessors, and neither has an
            // override point.
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
            // The setter raises as well, so StatusChangedNotification is never reached from here.
            set
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        /// <summary>
        /// 活动实例创建后存在的时间
        /// </summary>
        public TimeSpan TimeSinceCreate
        {
            // Not virtual; both this getter and CreateTime below raise Runtime.Exception whatever
            // the subclass does.
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        /// <summary>
        /// 活动实例创建时间
        /// </summary>
        public DateTime CreateTime
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        /// <summary>
        /// 活动实例是否过期
        /// </summary>
        public bool IsExpired
        {
            // Not virtual, so expiry cannot be decided per subclass through this property.
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        /// <summary>
        /// 功能调用的唯一标识
        /// </summary>
        public string WorkItemId
        {
            // WorkItemId has a setter, unlike the other identifiers, which are read through the
            // abstract activityId and conversationId methods.
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        /// <summary>
        /// 调整顺序敏感性是否支持
        /// </summary>
        public virtual bool IsOrderDependent
        {
            // Virtual read-only flag; a subclass that needs it read must override the getter,
            // because the base raises.
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        /// <summary>
        /// 设置状态改变时的通知
        /// </summary>
        public virtual void StatusChangedNotification()
        {
            
        }
        /// <summary>
        /// 获取行为 返回行为标志
        /// </summary>
        /// <returns></returns>
        public virtual string action()
        {
            // Virtual; Activity_Generic does not override action, so an Activity_Generic instance
            // also reaches this raising base body.
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// 获取超时时间 单位ms
        /// </summary>
        /// <returns></returns>
        public virtual int timeout()
        {
            // Value in milliseconds, an int, unlike the TimeSpan returned by TimeOut.
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// 获取参数信息 返回参数列表
        /// </summary>
        /// <param name="args">功能实现相关的活动参数</param>
        /// <returns>序列化Json串</returns>
        public virtual string getArgumentsStr(List<ActivityArgument> args)
        {
            // Takes the argument list explicitly, so a caller can serialize a list other than the
            // one arguments() returns.
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// 检查是否无效
        /// </summary>
        /// <returns></returns>
        public virtual bool isInvalid()
        {
            // Not overridden by Activity_Generic, so the base body is the one that runs for it.
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// 获取最大运行的实例数量数量
        /// </summary>
        /// <returns></returns>
        public virtual int maxActiveActivityCount()
        {
            // Overridden by Activity_Generic with the limit passed to its constructor as
            // maxParallelcount.
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// 获取参数列表（功能调用相关参数的封装类型列表）
        /// </summary>
        /// <returns></returns>
        public abstract List<ActivityArgument> arguments();

        /// <summary>
        /// 获取活动功能调用的活动Id
        /// </summary>
        /// <returns></returns>
        public abstract string activityId();
        /// <summary>
        /// 获取会话Id（目前和分析信息中的ID一致，用户数据统计标识，
        /// 会话开始时产生，直到会话结束结束）
        /// </summary>
        /// <returns></returns>
        public abstract string conversationId();

        /// <summary>
        /// 获取活动功能调用的活动调用参数列表Json串
        /// </summary>
        /// <returns></returns>
        public virtual string activityJsonStr()
        {
            // activityJsonStr and cancelActivityJsonStr are virtual but not overridden by
            // Activity_Generic, so the base bodies run for it too.
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// 获取打断功能调用的活动调用参数列表Json串
        /// </summary>
        /// <returns></returns>
        public virtual string cancelActivityJsonStr()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// 正确处理功能调用结果 虚函数 由子类实现
        /// </summary>
        /// <param name="resultJsonStr"></param>
        public abstract void onResultReceived(string resultJsonStr);
        /// <summary>
        /// 错误处理功能调用结果 虚函数 由子类实现
        /// </summary>
        /// <param name="resultJsonStr"></param>
        public abstract void onErrorResultReceived(string resultJsonStr);
    }

    /// <summary>
    /// 封装活动实例的执行参数的结构
    /// </summary>
    public class ActivityArgument
    {
        /// <summary>
        /// 功能调用参数的名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 功能调用参数的值
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// 功能调用参数值的类型（目前只支持string）
        /// </summary>
        public string ValueType { get; set; }
        /// <summary>
        /// 功能调用参数的描述
        /// </summary>
        public string Verb { get; set; }

        /// <summary>
        /// 构造函数（输入名称，值，描述，值类型）
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="verb"></param>
        /// <param name="valueType"></param>
        public ActivityArgument(string name, string value, string verb, string valueType)
        {
            // The parameter order is name, value, verb, valueType, which differs from the property
            // order. For example, new ActivityArgument("id", "42", "target id", "string") gives
            // Verb "target id" and ValueType "string", so swapping the last two arguments silently
            // swaps the fields.
            this.Name = name;
            this.Value = value;
            this.ValueType = valueType;
            // Values are stored as given; null or empty strings are accepted without checks.
            this.Verb = verb;
        }
    }
    /// <summary>
    /// 调用后有结果返回（Gscad端直接得到结果）
    /// 的功能的活动的通用类
    /// </summary>
    public class Activity_Generic : Activity
    {
        /// <summary>
        /// 构造函数（ 输入分析标识，requstId（请求标识），参数列表字符串（暂时没有用到）
        /// ，最大运行实例数量）
        /// </summary>
        /// <param name="activity_id"></param>
        /// <param name="requestId"></param>
        /// <param name="argumentsJsonStr"></param>
        /// <param name="maxParallelcount"></param>
        public Activity_Generic(string activity_id, string requestId, string argumentsJsonStr, int maxParallelcount)
        {
            // Construction raises Runtime.Exception, so no Activity_Generic can be created through
            // this constructor, and none of its overrides are reached that way.
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// 获取超时时间 单位ms（默认10s，耗时任务可以增加超时时间）
        /// </summary>
        /// <returns></returns>
        public override int timeout()
        {
            // Overrides the base millisecond timeout.
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// 获取调用参数列表
        /// </summary>
        /// <returns></returns>
        public override List<ActivityArgument> arguments()
        {
            // Fulfils the abstract arguments() contract for this subclass.
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// 获取实例序列化参数字符串（目前没用了）
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public override string getArgumentsStr(List<ActivityArgument> args)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// 获取会话Id
        /// </summary>
        /// <returns></returns>
        public override string conversationId()
        {
            // conversationId and activityId below satisfy the two abstract identifier methods of
            // the base.
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// 获取活动Id
        /// </summary>
        /// <returns></returns>
        public override string activityId()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// 正确返回结果参数情况下的后续处理
        /// -- 针对没有放在调用参数内 直接作为附加信息的结果实现的回调
        /// </summary>
        /// <param name="resultJsonStr"></param>
        public override void onResultReceived(string resultJsonStr)
        {
            // onResultReceived and onErrorResultReceived below are the two abstract result
            // callbacks, each taking the result as a JSON string.
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// 错误结果参数情况下的后续处理
        /// -- 针对没有放在调用参数内 直接作为附加信息的结果实现的回调
        /// </summary>
        /// <param name="resultJsonStr"></param>
        public override void onErrorResultReceived(string resultJsonStr)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// 发送功能调用和结果回调相关请求
        /// 这里只给出发起请求的静态方法定义
        /// </summary>
        /// <param name="activityId"></param>
        /// <param name="requestId"></param>
        /// <param name="parametersJson"></param>
        /// <param name="maxParallelcount"></param>
        public static void sendWorkItem(string activityId, string requestId, string parametersJson, int maxParallelcount)
        {
            // Static, so it can be called without an instance, and takes the same four values as
            // the constructor: activity id, request id, a JSON parameter string and a parallel
            // limit.
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// 获取活动最大运行实例数量
        /// </summary>
        /// <returns></returns>
        public override int maxActiveActivityCount()
        {
            // Overrides the base limit; this body raises as well.
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
