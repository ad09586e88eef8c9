// Stand-in for the MvvmCross.Plugin.Messenger package (not served by NuGet here): a hub that
// delivers each published message, on the publishing thread, to the subscribers of its type.
namespace MvvmCross.Plugin.Messenger
{
    public abstract class MvxMessage(object sender)
    {
        public object Sender { get; } = sender;
    }

    public enum MvxReference { Weak, Strong }

    public sealed class MvxSubscriptionToken
    {
        internal Delegate Action { get; init; }
    }

    public interface IMvxMessenger
    {
        MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null) where TMessage : MvxMessage;
        void Unsubscribe<TMessage>(MvxSubscriptionToken mvxSubscriptionId) where TMessage : MvxMessage;
        void Publish<TMessage>(TMessage message) where TMessage : MvxMessage;
    }

    public class MvxMessengerHub : IMvxMessenger
    {
        private readonly List<(Type Type, MvxSubscriptionToken Token)> subscriptions = new();

        public MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null) where TMessage : MvxMessage
        {
            // The reference and tag arguments are ignored, so each action stays held until
            // Unsubscribe; under MvvmCross's default Weak reference, a subscription is dropped
            // once its token is no longer referenced.
            var token = new MvxSubscriptionToken { Action = deliveryAction };
            lock (subscriptions)
            {
                subscriptions.Add((typeof(TMessage), token));
            }
            return token;
        }

        public void Unsubscribe<TMessage>(MvxSubscriptionToken mvxSubscriptionId) where TMessage : MvxMessage
        {
            lock (subscriptions)
            {
                subscriptions.RemoveAll(x => x.Token == mvxSubscriptionId);
            }
        }

        public void Publish<TMessage>(TMessage message) where TMessage : MvxMessage
        {
            List<MvxSubscriptionToken> receivers;
            lock (subscriptions)
            {
                receivers = subscriptions.Where(x => x.Type == typeof(TMessage)).Select(x => x.Token).ToList();
            }
            receivers.ForEach(x => ((Action<TMessage>)x.Action)(message));
        }
    }
}
