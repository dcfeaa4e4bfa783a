/// <summary>
/// One type-wrapper step: kind 0 pointer, 1 array, 2 by-ref, plus rank.
/// </summary>
struct ArrayRankInfo
{
    public int kind;
    public int rank;
}
