/// <summary>
/// Compares two int arrays by value: the same reference (including both null) is equal, while one
/// null, a different length or any differing element is unequal.
/// </summary>
static class ArrayEquality
{
    #region 公开方法

    public static bool ArraysEqual(int[] array, int[] other)
    {
        if ((object)array == other)
        {
            return true;
        }
        if ((object)array == null || (object)other == null)
        {
            return false;
        }
        if (array.Length != other.Length)
        {
            return false;
        }
        for (int i = 0; i < array.Length; i++)
        {
            if (array[i] != other[i])
            {
                return false;
            }
        }
        return true;
    }

    #endregion
}
