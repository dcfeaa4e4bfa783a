/*
 * A value node holding one inner ValueBase reference; Merge and Clone copy that same reference and
 * the state between nodes of this kind.
 */
using System;

internal sealed class MergeableNode : AbstractValueField
{
    private ValueBase innerNode;

    public MergeableNode() : base(2)
    {
    }

    public ValueBase GetInnerNode()
    {
        return innerNode;
    }

    public void SetInnerNode(ValueBase node)
    {
        innerNode = node;
    }

    /// <summary>
    /// Accepts only nodes whose GetNodeType() is 2, the value this class passes to its base; the
    /// state is copied before that check, so a rejected merge still changes it.
    /// </summary>
    public override ValueBase Merge(ValueBase other)
    {
        this.SetState(other.GetState());
        if (other.GetNodeType() == 2)
        {
            SetInnerNode(((MergeableNode)other).GetInnerNode());
        }
        else
        {
            throw new ArgumentOutOfRangeException();
        }
        return this;
    }

    public override ValueBase Clone()
    {
        MergeableNode copy = new MergeableNode();
        copy.SetInnerNode(GetInnerNode());
        copy.SetState(GetState());
        return copy;
    }
}
