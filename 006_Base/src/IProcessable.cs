interface IProcessable
{
    void Process();
}
