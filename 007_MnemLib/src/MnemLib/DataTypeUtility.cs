namespace MnemLib
{
}
