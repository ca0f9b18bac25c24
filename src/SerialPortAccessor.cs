namespace Migrant
{
    // SKELETON (issue 10 replaces it)
    public class SerialPortAccessor
    {
    }
}
