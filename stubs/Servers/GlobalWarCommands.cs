// Stand-in game server's commands for the global war map, league members and friends: each checks the game's tables, changes the state and builds its S2C from it.
using System;
using System.Collections.Generic;

namespace Servers
{
    /// <summary>
    /// The global war map, the player's league and the other players, as state.json's "globalWar"
    /// names them. A formation whose BeginTime is 0 set out when the stand-in started.
    /// </summary>
    public class GlobalWarState
    {
        public Msg.GetCountryWarPlayerInfoS2C Info = new Msg.GetCountryWarPlayerInfoS2C();
        public List<Msg.SysEvent> SysEvents = new List<Msg.SysEvent>();
        /// <summary>The other players of the server, for the friends' search and recommendations.</summary>
        public List<Msg.SimplePlayer> Players = new List<Msg.SimplePlayer>();
        /// <summary>The league's marked points; the message holds no field that this part reads.</summary>
        public List<Msg.LeagueCollectCountryWarPoint> LeaguePoints = new List<Msg.LeagueCollectCountryWarPoint>();
        /// <summary>What the player's cells, city sides and world cities yield.</summary>
        public Msg.GetPlayerOutPutS2C Output = new Msg.GetPlayerOutPutS2C();
        /// <summary>Set once the state has been made ready for the commands.</summary>
        internal bool m_ready;
    }

    public static class GlobalWarCommands
    {
        /// <summary>Formation states, as GlobalWarFormationWrapper reads them.</summary>
        private const int Idle = 1;
        private const int Defend = 2;
        private const int March = 3;
        private const int Return = 4;
        /// <summary>GetSimplePlayerS2C's ErrorCode for a name no player has.</summary>
        private const int NoPlayer = 10000;
        private const int RecommendCount = 3;

        /// <summary>The reply body of a command, or null when this file does not serve it.</summary>
        public static byte[] Apply(ServerHost host, Msg.CmdEnum cmd, byte[] body)
        {
            switch (cmd)
            {
                case Msg.CmdEnum.GetCountryWarPlayerInfo:
                    return Info(host);
                case Msg.CmdEnum.CountryWarBeginAttack:
                    return BeginAttack(host, Msg.CountryWarBeginAttack.Deserialize(body));
                case Msg.CmdEnum.CountryWarFormationBack:
                    return FormationBack(host, Msg.CountryWarFormationBack.Deserialize(body).FormationId);
                case Msg.CmdEnum.CountryWarFormationFastBack:
                    return FastBack(host, Msg.CountryWarFormationFastBack.Deserialize(body).FormationId);
                case Msg.CmdEnum.CreateCity:
                    return CreateCity(host, Msg.CreateCity.Deserialize(body));
                case Msg.CmdEnum.GetCountrywarWorldCitys:
                    Msg.GetCountrywarWorldCitysS2C cities = new Msg.GetCountrywarWorldCitysS2C();
                    cities.SimpleCountryWarWorldCitys = Map(host).Info.WorldCitys;
                    return GameServer.Bytes(s => Msg.GetCountrywarWorldCitysS2C.Serialize(s, cities));
                case Msg.CmdEnum.GetSysEvents:
                    Msg.GetSysEventsS2C events = new Msg.GetSysEventsS2C();
                    events.SysEvents = Map(host).SysEvents;
                    return GameServer.Bytes(s => Msg.GetSysEventsS2C.Serialize(s, events));
                case Msg.CmdEnum.GetLeagueCollectCountryWarPoint:
                    Msg.GetLeagueCollectCountryWarPointS2C points = new Msg.GetLeagueCollectCountryWarPointS2C();
                    points.LeagueCollectCountryWarPoints = Map(host).LeaguePoints;
                    return GameServer.Bytes(s => Msg.GetLeagueCollectCountryWarPointS2C.Serialize(s, points));
                case Msg.CmdEnum.GetPlayerOutPut:
                    Msg.GetPlayerOutPutS2C output = Map(host).Output;
                    return GameServer.Bytes(s => Msg.GetPlayerOutPutS2C.Serialize(s, output));
                case Msg.CmdEnum.LeagueChat:
                    return LeagueChat(host, Msg.LeagueChat.Deserialize(body));
                case Msg.CmdEnum.KickLeaguePlayer:
                    return Kick(host, Msg.KickLeaguePlayer.Deserialize(body).Uid);
                case Msg.CmdEnum.MadeLeague:
                    return HandOver(host, Msg.MadeLeague.Deserialize(body).MadeUID);
                case Msg.CmdEnum.GetRecommendFriends:
                    return Recommend(host);
                case Msg.CmdEnum.GetSimplePlayer:
                    return Search(host, Msg.GetSimplePlayer.Deserialize(body).TargetUName);
                case (Msg.CmdEnum)ServerResponseMsgType.MSG_ResponseAddFriendsPlayerS2C:
                    return AddFriend(host, Msg.AddFriendsPlayer.Deserialize(body).TargetUid);
                default:
                    return null;
            }
        }

        /// <summary>
        /// The map state, with every list the file leaves out made empty by a protobuf round trip,
        /// as the client gets it.
        /// </summary>
        private static GlobalWarState Map(ServerHost host)
        {
            GlobalWarState map = host.State.globalWar;
            if (!map.m_ready)
            {
                map.m_ready = true;
                Msg.GetCountryWarPlayerInfoS2C info = map.Info;
                map.Info = Msg.GetCountryWarPlayerInfoS2C.Deserialize(GameServer.Bytes(s => Msg.GetCountryWarPlayerInfoS2C.Serialize(s, info)));
                long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                map.Info.CountryWarPlayer.Formations.ForEach(f => f.BeginTime = f.BeginTime == 0 ? now : f.BeginTime);
            }
            return map;
        }

        private static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        /// <summary>
        /// Whether the formation's road time has run out: the grid distance at Speed cells a minute,
        /// as GlobalWarFormationWrapper counts it.
        /// </summary>
        private static bool Arrived(Msg.CountryWarSimpleFormation formation)
        {
            return Now() >= formation.BeginTime + RoadTime(formation.BeginPointId, formation.EndPointId, formation.Speed);
        }

        private static long RoadTime(int from, int to, float speed)
        {
            int dx = to % GlobalWarCellWorld.MAP_WIDTH - from % GlobalWarCellWorld.MAP_WIDTH;
            int dy = to / GlobalWarCellWorld.MAP_WIDTH - from / GlobalWarCellWorld.MAP_WIDTH;
            return speed <= 0 ? 0 : (long)(Math.Sqrt(dx * dx + dy * dy) / speed * 60 * 1000);
        }

        /// <summary>A team back home is idle there again.</summary>
        private static byte[] Info(ServerHost host)
        {
            GlobalWarState map = Map(host);
            foreach (Msg.CountryWarSimpleFormation formation in map.Info.CountryWarPlayer.Formations)
            {
                if (formation.State == Return && Arrived(formation))
                {
                    formation.State = Idle;
                    formation.CurPointId = formation.EndPointId;
                }
            }
            return InfoBytes(map);
        }

        private static byte[] InfoBytes(GlobalWarState map, int errCode = 0)
        {
            Msg.GetCountryWarPlayerInfoS2C info = map.Info;
            info.ErrCode = errCode;
            return GameServer.Bytes(s => Msg.GetCountryWarPlayerInfoS2C.Serialize(s, info));
        }

        private static Msg.CountryWarSimpleFormation Formation(GlobalWarState map, int formationId)
        {
            return map.Info.CountryWarPlayer.Formations.Find(f => f.FormationId == formationId);
        }

        private static Msg.CountryWarMapPoint Point(GlobalWarState map, int pointId)
        {
            return map.Info.MapPoints.Find(p => p.Id == pointId);
        }

        /// <summary>
        /// A march that has reached its cell fights for it: the cell becomes the player's and the
        /// team stays to defend it. The reply is the player's new country-war info.
        /// </summary>
        private static byte[] BeginAttack(ServerHost host, Msg.CountryWarBeginAttack request)
        {
            GlobalWarState map = Map(host);
            Msg.CountryWarSimpleFormation formation = Formation(map, request.FormationId);
            Msg.CountryWarMapPoint point = formation == null ? null : Point(map, formation.EndPointId);
            if (formation == null || formation.State != March || !Arrived(formation) || point == null || point.Uid == host.Player.Uid)
            {
                return InfoBytes(map, GameServer.CannotDo);
            }
            point.Uid = host.Player.Uid;
            point.OwnerTime = Now();
            point.HasStayFormation = true;
            formation.State = Defend;
            formation.DefendType = 1;
            formation.DefendObjId = point.Id;
            formation.CurPointId = point.Id;
            map.Info.CountryWarPlayer.CountryWarFightScore++;
            return InfoBytes(map);
        }

        /// <summary>
        /// A team on the road or at a cell turns home, to the main city, from the cell it has
        /// reached (the one it set out from when still on the way). It leaves a defended cell.
        /// </summary>
        private static byte[] FormationBack(ServerHost host, int formationId)
        {
            GlobalWarState map = Map(host);
            Msg.CountryWarSimpleFormation formation = Formation(map, formationId);
            if (formation == null || formation.State == Idle || formation.State == Return)
            {
                return InfoBytes(map, GameServer.CannotDo);
            }
            int from = Arrived(formation) ? formation.EndPointId : formation.BeginPointId;
            Msg.CountryWarMapPoint left = Point(map, formation.DefendObjId);
            if (formation.State == Defend && left != null)
            {
                left.HasStayFormation = false;
            }
            formation.State = Return;
            formation.BeginPointId = from;
            formation.CurPointId = from;
            formation.EndPointId = MainCityPoint(host, map);
            formation.BeginTime = Now();
            formation.DefendType = 0;
            formation.DefendObjId = 0;
            return InfoBytes(map);
        }

        /// <summary>A returning team is home at once for default_value 11123's gold.</summary>
        private static byte[] FastBack(ServerHost host, int formationId)
        {
            GlobalWarState map = Map(host);
            Msg.CountryWarSimpleFormation formation = Formation(map, formationId);
            int cost = TableFile.Load(host.DataDir, "default_value").GetInt(11123, "value");
            Msg.PlayerRes res = host.Player.Info.PlayerRes;
            if (formation == null || formation.State != Return || res.Money < cost)
            {
                return InfoBytes(map, GameServer.CannotDo);
            }
            res.Money -= cost;
            formation.State = Idle;
            formation.CurPointId = formation.EndPointId;
            host.Game.PushPlayerRes();
            return InfoBytes(map);
        }

        private static int MainCityPoint(ServerHost host, GlobalWarState map)
        {
            Msg.SimpleCountryWarPlayer self = map.Info.GroupPlayers.Find(p => p.Uid == host.Player.Uid);
            Msg.SimpleCountryWarCity main = self == null ? null : self.OwnerCitys.Find(c => c.CityType == Msg.CountryWarCityTypeEnum.mainCity);
            return main == null ? 0 : main.CenterPointId;
        }

        /// <summary>
        /// A fort or branch city is built on a plain cell of the player's, under a name no other
        /// city has; the cell becomes the city's centre.
        /// </summary>
        private static byte[] CreateCity(ServerHost host, Msg.CreateCity request)
        {
            GlobalWarState map = Map(host);
            Msg.CountryWarMapPoint point = Point(map, request.PointId);
            Msg.SimpleCountryWarPlayer self = map.Info.GroupPlayers.Find(p => p.Uid == host.Player.Uid);
            string name = (request.CityName ?? string.Empty).Trim();
            bool taken = map.Info.GroupPlayers.Exists(p => p.OwnerCitys.Exists(c => c.CityName == name));
            if (point == null || self == null || point.Uid != host.Player.Uid || point.ObjType != Msg.CountryWarObjTypeEnum.tile
                || name.Length == 0 || taken || request.CityType == Msg.CountryWarCityTypeEnum.mainCity)
            {
                return InfoBytes(map, GameServer.CannotDo);
            }
            Msg.SimpleCountryWarCity city = new Msg.SimpleCountryWarCity();
            city.CenterPointId = point.Id;
            city.Uid = host.Player.Uid;
            city.CityType = request.CityType;
            city.CityName = name;
            city.CityLevel = 1;
            city.Durability = city.MaxDurability = point.MaxDurability;
            self.OwnerCitys.Add(city);
            point.ObjType = Msg.CountryWarObjTypeEnum.playerCity;
            point.PlayerCityId = point.Id;
            return InfoBytes(map);
        }

        /// <summary>A league chat line goes back to the league signed with the sender's name.</summary>
        private static byte[] LeagueChat(ServerHost host, Msg.LeagueChat chat)
        {
            Msg.LeagueChat line = new Msg.LeagueChat();
            line.Content = host.Player.Info.PlayerInfo.UName + ": " + chat.Content;
            return GameServer.Bytes(s => Msg.LeagueChat.Serialize(s, line));
        }

        /// <summary>The player's league info, from the login message the stand-in keeps.</summary>
        private static Msg.SimplePlayerLeagueInfo Member(ServerHost host, int uid)
        {
            Msg.LeagueInfo league = host.Player.Info.LeagueInfo;
            return league == null ? null : league.Members.Find(m => m.SimplePlayer.UId == uid);
        }

        /// <summary>
        /// The owner may kick a member of a lower post (a higher title number); the new member list
        /// follows as a push.
        /// </summary>
        private static byte[] Kick(ServerHost host, int uid)
        {
            Msg.PlayerLeagueInfo mine = host.Player.Info.PlayerleagueInfo;
            Msg.SimplePlayerLeagueInfo target = Member(host, uid);
            Msg.KickPlayerS2C s2c = new Msg.KickPlayerS2C();
            if (mine == null || mine.LeagueId == 0 || target == null || mine.LeagueTitle != Msg.LeagueTitleEnum.owner || target.LeagueTitle <= mine.LeagueTitle)
            {
                s2c.ErrCode = GameServer.CannotDo;
            }
            else
            {
                host.Player.Info.LeagueInfo.Members.Remove(target);
                Msg.LeagueMemberInfoS2C members = new Msg.LeagueMemberInfoS2C();
                members.SimplePlayerLeagueInfos = host.Player.Info.LeagueInfo.Members;
                host.Game.Push((int)ServerResponseMsgType.MSG_ResponseLeagueMemberInfoS2C, GameServer.Bytes(s => Msg.LeagueMemberInfoS2C.Serialize(s, members)));
            }
            return GameServer.Bytes(s => Msg.KickPlayerS2C.Serialize(s, s2c));
        }

        /// <summary>The owner hands the league to a member and takes that member's post.</summary>
        private static byte[] HandOver(ServerHost host, int uid)
        {
            Msg.PlayerLeagueInfo mine = host.Player.Info.PlayerleagueInfo;
            Msg.SimplePlayerLeagueInfo target = Member(host, uid);
            Msg.SimplePlayerLeagueInfo me = Member(host, host.Player.Uid);
            Msg.MadeLeagueS2C s2c = new Msg.MadeLeagueS2C();
            if (mine == null || target == null || me == null || mine.LeagueTitle != Msg.LeagueTitleEnum.owner || target == me)
            {
                s2c.ErrCode = GameServer.CannotDo;
            }
            else
            {
                me.LeagueTitle = mine.LeagueTitle = target.LeagueTitle;
                target.LeagueTitle = Msg.LeagueTitleEnum.owner;
                host.Player.Info.LeagueInfo.LastUpdateLeagueTime = Now();
                s2c.PlayerleagueInfo = mine;
                s2c.LeagueInfo = host.Player.Info.LeagueInfo;
            }
            return GameServer.Bytes(s => Msg.MadeLeagueS2C.Serialize(s, s2c));
        }

        /// <summary>The first RecommendCount of the other players.</summary>
        private static byte[] Recommend(ServerHost host)
        {
            Msg.GetRecommendFriendsS2C s2c = new Msg.GetRecommendFriendsS2C();
            List<Msg.SimplePlayer> others = Map(host).Players;
            s2c.SimplePlayers = others.GetRange(0, Math.Min(RecommendCount, others.Count));
            return GameServer.Bytes(s => Msg.GetRecommendFriendsS2C.Serialize(s, s2c));
        }

        /// <summary>A player is found by the exact name; an empty or unknown name finds none.</summary>
        private static byte[] Search(ServerHost host, string name)
        {
            Msg.GetSimplePlayerS2C s2c = new Msg.GetSimplePlayerS2C();
            s2c.SimplePlayer = Map(host).Players.Find(p => p.UName == name);
            s2c.ErrorCode = s2c.SimplePlayer == null ? NoPlayer : 0;
            return GameServer.Bytes(s => Msg.GetSimplePlayerS2C.Serialize(s, s2c));
        }

        /// <summary>
        /// Records an application to one of the other players in the login message's Applicant
        /// list (once) and answers with the whole list; an unknown uid is refused.
        /// </summary>
        private static byte[] AddFriend(ServerHost host, int uid)
        {
            Msg.AddFriendsPlayerS2C s2c = new Msg.AddFriendsPlayerS2C();
            List<int> applied = host.Player.Info.Applicant;
            if (!Map(host).Players.Exists(p => p.UId == uid))
            {
                s2c.ErrCode = NoPlayer;
            }
            else if (!applied.Contains(uid))
            {
                applied.Add(uid);
            }
            s2c.Applicant = applied;
            return GameServer.Bytes(s => Msg.AddFriendsPlayerS2C.Serialize(s, s2c));
        }
    }
}
