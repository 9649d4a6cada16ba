// Stand-in support for the generated lite builders: the copy-on-write builder machinery that each of the commit's message files spells out, shared here by the messages ProtoGen writes.
namespace Google.ProtocolBuffers
{
    public abstract class CopyOnWriteBuilderLite<TMessage, TBuilder> : GeneratedBuilderLite<TMessage, TBuilder>
        where TMessage : GeneratedMessageLite<TMessage, TBuilder>
        where TBuilder : CopyOnWriteBuilderLite<TMessage, TBuilder>, new()
    {
        /// <summary>
        /// The message being built. While resultIsReadOnly holds it is shared (the default
        /// instance, a prototype or a message already built) and the first change copies it.
        /// </summary>
        protected TMessage result;
        protected bool resultIsReadOnly;

        protected abstract TMessage NewMessage();

        protected abstract TMessage MakeReadOnly(TMessage message);

        protected override TBuilder ThisBuilder
        {
            get { return (TBuilder)this; }
        }

        protected TMessage PrepareBuilder()
        {
            if (resultIsReadOnly)
            {
                TMessage original = result;
                result = NewMessage();
                resultIsReadOnly = false;
                MergeFrom(original);
            }
            return result;
        }

        public override bool IsInitialized
        {
            get { return result.IsInitialized; }
        }

        protected override TMessage MessageBeingBuilt
        {
            get { return PrepareBuilder(); }
        }

        public override TBuilder Clear()
        {
            result = DefaultInstanceForType;
            resultIsReadOnly = true;
            return ThisBuilder;
        }

        public override TBuilder Clone()
        {
            TBuilder clone = new TBuilder();
            if (resultIsReadOnly)
            {
                clone.result = result;
            }
            else
            {
                clone.MergeFrom(result);
            }
            return clone;
        }

        public override TMessage BuildPartial()
        {
            if (resultIsReadOnly)
            {
                return result;
            }
            resultIsReadOnly = true;
            return MakeReadOnly(result);
        }

        public override TBuilder MergeFrom(IMessageLite other)
        {
            TMessage message = other as TMessage;
            return message != null ? MergeFrom(message) : base.MergeFrom(other);
        }
    }
}
