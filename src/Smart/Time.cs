// GiftTimer imports this namespace and uses nothing from it.
namespace Smart.Time
{
}
