/*
 * Payment platforms numbered implicitly from Stripe (0) to Partnership (8), so Stripe is the
 * default value.
 */
namespace DrariZo.Models.Enums
{
    public enum PaymentPlatform
    {
        Stripe,
        Paypal,
        Lannetra,
        Apple,
        Transfer,
        Business,
        Bancontact,
        GiftCode,
        Partnership
    }
}
