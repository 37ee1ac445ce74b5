/*
 * Client-side quest record that is built from and updated by QuestProto messages. The optional
 * State and Progress fields of a proto overwrite the stored values only when they are present, so
 * a proto that lacks them keeps the earlier values.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.VOs
{
    public class QuestVO
    {
        public QuestVO()
        {
            // These defaults stay in place while no proto has supplied the matching field: Id -1,
            // State Initial, Progress -1.
            Id = -1;
            State = QuestStates.Initial;
            Progress = -1;
        }

        public int Id { get; internal set; }
        public QuestTypes Type { get; internal set; }
        public QuestStates State { get; internal set; }
        public int Progress { get; internal set; }

        public static QuestVO CreateWithProto(QuestProto proto)
        {
            var vo = new QuestVO();
            // Id and Type are copied only here, because UpdateWithProto never changes them.
            vo.Id = proto.QuestId;
            vo.Type = proto.Type;
            if (proto.State != null)
            {
                vo.State = (QuestStates)proto.State;
            }
            if (proto.Progress != null)
            {
                vo.Progress = (int)proto.Progress;
            }
            return vo;
        }

        /// <summary>
        /// For example, a proto with Progress 3 and no State sets Progress to 3 and leaves State as
        /// it was.
        /// </summary>
        public void UpdateWithProto(QuestProto proto)
        {
            if (proto.State != null)
            {
                State = (QuestStates)proto.State;
            }
            if (proto.Progress != null)
            {
                Progress = (int)proto.Progress;
            }
        }
    }
}
