namespace Licensing
{
    class ProductLicense
    {
    }
}
