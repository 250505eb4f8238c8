// GiftTimer imports this namespace; nothing in it is used any more.
namespace Smart.Time
{
}
