/*
 * Holds an immutable pair of operands plus an inversion flag. A null left or right operand is
 * rejected in the constructor, so Left and Right never return null.
 */
using System;

internal sealed class OperandPair
{
    /// <summary>
    /// The flag is only stored and reported; this class does not apply it to the operands.
    /// </summary>
    private readonly bool isInverted;
    private readonly Operand left;
    private readonly Operand right;
    public OperandPair(bool isInverted, Operand left, Operand right)
    {
        if (left == null)
        {
            throw new ArgumentNullException(IntegrityChecker.auu(1244144718));
        }
        if (right == null)
        {
            throw new ArgumentNullException(IntegrityChecker.auu(1244144732));
        }
        this.isInverted = isInverted;
        this.left = left;
        this.right = right;
    }
    public bool IsInverted()
    {
        return this.isInverted;
    }
    public Operand Left()
    {
        return this.left;
    }
    public Operand Right()
    {
        return this.right;
    }
}
