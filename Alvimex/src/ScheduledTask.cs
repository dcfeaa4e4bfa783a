/*
 * Holds the state of one scheduled task (type, active and running flags, callback, creation time
 * and retry count) behind get and set pairs. IsDue is its only computed member.
 */
using Alvimex.Guard;
using System;

/// <summary>
/// 正在执行的任务
/// </summary>
public sealed class ScheduledTask
{
    private SyraLixTaskType taskType;
    private bool isActive;
    private bool isRunning;
    private Action callback;
    /// <summary>
    /// Defaults to the moment the instance is constructed.
    /// </summary>
    private DateTime createdAt = DateTime.Now;
    /// <summary>
    /// Starts at 1 rather than 0.
    /// </summary>
    private int retryCount = 1;

    /// <summary>
    /// 任务类型
    /// </summary>
    public SyraLixTaskType GetTaskType()
    {
        return this.taskType;
    }

    public void SetTaskType(SyraLixTaskType value)
    {
        this.taskType = value;
    }

    public bool GetIsActive()
    {
        return this.isActive;
    }

    public void SetIsActive(bool value)
    {
        this.isActive = value;
    }

    public DateTime GetCreatedAt()
    {
        return this.createdAt;
    }

    public void SetCreatedAt(DateTime value)
    {
        this.createdAt = value;
    }

    /// <summary>
    /// 重试次数
    /// </summary>
    public int GetRetryCount()
    {
        return this.retryCount;
    }

    public void SetRetryCount(int value)
    {
        this.retryCount = value;
    }

    /// <summary>
    /// 是否过期
    /// </summary>
    /// <returns></returns>
    public bool IsDue()
    {
        // True as soon as the current time is later than the creation time, e.g. a task created
        // with the default time is due on any later call.
        return DateTime.Now > this.GetCreatedAt();
    }

    public bool GetIsRunning()
    {
        return this.isRunning;
    }

    public void SetIsRunning(bool value)
    {
        this.isRunning = value;
    }

    public Action GetCallback()
    {
        return this.callback;
    }

    public void SetCallback(Action value)
    {
        this.callback = value;
    }
}
