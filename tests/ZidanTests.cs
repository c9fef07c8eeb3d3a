/*
 * Tests of shots, enemies and barrages started through `youxi.fashezidan` on a loaded, unpaused
 * scene, checking hp, floating damage text, slot counters and what becomes of each shot.
 */
using UnityEngine;
using Xunit;

/// <summary>Shots, enemies and barrages set going through youxi.fashezidan, on the loaded scene.</summary>
public class ZidanTests : Changjing
{
	shuxing_jiaoben diren(int i) => (shuxing_jiaoben)youxi.diren[i].GetComponent(typeof(shuxing_jiaoben));

	void kaishi()
	{
		jiazai();
		youxi.zanting = false;
	}

	/// <summary>An enemy standing at x (its place is x), or walking there from x + 200 with an ai.</summary>
	void fang_diren(float x, float hp, int ai = 0, int wudi = 0, int diaoluo = 0) =>
		youxi.fashezidan(100, "diren", "diren_ceshi", 0, ai, hp, ai == 0 ? x : x + 200, 100, 0, 1, 0, 0, 0, ai == 0 ? 0 : 5, 0, 0, 0, 0, 0, 50, 1, 0, 0, 0, 0, wudi, 0, 0, diaoluo, 0, "wu", (int)x, 0, 0, 0, 0, 1, 0, 0, 0);

	/// <summary>A player's shot from x going right at sudu, living 60 frames.</summary>
	void fashe(float x, float sudu, int chuantouli = 0) =>
		youxi.fashezidan(100, "zidan", "zidan_ceshi", 0, 0, 60, x, 100, 0, 1, -90, 0, 0, sudu, 0, 0, 0, 0, 0, 10, 1, 0, chuantouli, 0, 0, 0, 0, -1, 0, 0, "wu", 0, 0, 0, 0, 0, 1, 0, 0, 0);

	/// <summary>An enemy barrage of kind 1 put on character i.</summary>
	void danmu(int i) =>
		youxi.fashezidan(100, "danmu", "danmu_ceshi", 0, 0, 300, youxi.p_shuxing[i].px(), youxi.p_shuxing[i].py(), 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 20, 1, 0, 0, 0, 1, 0, 0, -1, 0, 0, "wu", 0, 0, 0, 0, 0, 1, 0, 0, 0);

	[Fact]
	public void A_players_shot_lowers_an_enemys_hp_and_goes()
	{
		kaishi();
		fang_diren(500, 1000);
		fashe(300, 20);
		zhen(10);
		// One shot does 100 damage, and that 100 shows as floating text.
		Assert.Equal(900f, diren(0).hp);
		Assert.Contains("dongtaiwenzilei/dongtaiwenzi: 100", xianshi("dongtaiwenzilei"));
		// The shot counter is back to 0, so the shot is gone after its hit.
		Assert.Equal(0, youxi.zidan_id);
		meiyou_cuowu();
	}

	[Fact]
	public void An_enemy_at_0_hp_is_killed_freed_and_its_slot_used_again()
	{
		kaishi();
		fang_diren(500, 100, diaoluo: 1);
		fang_diren(800, 1000);
		fashe(500, 0);
		zhen(2);
		Assert.False(diren(0).cunzai);
		Assert.False(youxi.diren[0].activeSelf);
		Assert.Equal(1, youxi.diren_dangqianshuliang);
		Assert.Equal(1, youxi.jishashuliang);
		// The enemy with `diaoluo` 1 drops an item, and it lands in the bag.
		Assert.Equal(1, youxi.zhuangbei.dangqian_beibao_shuliang);
		fang_diren(600, 700);
		// The next enemy takes freed slot 0.
		Assert.True(diren(0).cunzai);
		Assert.Equal(700f, diren(0).hp);
		Assert.Equal(2, youxi.diren_dangqianshuliang);
		meiyou_cuowu();
	}

	[Fact]
	public void An_enemys_barrage_lowers_a_characters_hp_or_shows_MISS()
	{
		kaishi();
		juese_jiaoben p0 = youxi.p_shuxing[0], p1 = youxi.p_shuxing[1];
		float hp0 = p0.hp;
		danmu(0);
		zhen(1);
		// Barrage damage is 100 give or take about 10%.
		Assert.InRange(hp0 - p0.hp, 89f, 111f);
		Assert.Matches(@"dongtaiwenzi: (8|9|10|11)\d\b", xianshi("dongtaiwenzilei"));
		// 闪避天赋: 30% of hits miss
		p1.tianfu[1] = 100;
		float hp1 = -1;
		// `hp1` starts at -1 so the loop is entered. It stops at the first shot that takes no hp.
		// With 30% misses, 40 hits in a row has a chance near 0.7^40, about 6e-7.
		for (int n = 0; n < 40 && hp1 != p1.hp; n++)
		{
			hp1 = p1.hp;
			danmu(1);
			zhen(1);
		}
		Assert.Equal(hp1, p1.hp);
		Assert.Contains("dongtaiwenzilei/dongtaiwenzi: MISS", xianshi("dongtaiwenzilei"));
		Assert.Equal(0, youxi.danmu_id);
		meiyou_cuowu();
	}

	[Fact]
	public void A_pass_through_shot_hurts_each_enemy_it_reaches_once_and_goes_at_the_last()
	{
		kaishi();
		fang_diren(300, 1000);
		fang_diren(500, 1000);
		fang_diren(700, 1000);
		fashe(100, 20, 1);
		zhen(40);
		Assert.Equal(900f, diren(0).hp);
		Assert.Equal(900f, diren(1).hp);
		// Pass-through 1 lets the shot hurt two enemies and end at the second, so the third stays
		// at full hp.
		Assert.Equal(1000f, diren(2).hp);
		Assert.Equal(0, youxi.zidan_id);
	}

	[Fact]
	public void Wudi_stops_a_hit_and_wuxiao_halves_one_just_after_a_hit()
	{
		kaishi();
		fang_diren(300, 1000, wudi: 30);
		fang_diren(600, 1000);
		fashe(300, 0);
		fashe(600, 0);
		zhen(2);
		fashe(600, 0);
		zhen(1);
		Assert.Equal(1000f, diren(0).hp);
		// The shield (`wudi`) blocks the first enemy's hit. The second enemy takes 100, then only
		// 50 from a hit one frame later.
		Assert.Equal(850f, diren(1).hp);
		zhen(10);
		fashe(600, 0);
		zhen(1);
		// After ten frames a hit does full damage again: 850 − 100.
		Assert.Equal(750f, diren(1).hp);
	}

	[Fact]
	public void An_enemy_walks_to_its_place_and_fires_at_the_party_only_while_monsters_may_attack()
	{
		kaishi();
		youxi.guaiwu_bunenggongji = 160;
		fang_diren(500, 1000, ai: 101);
		zhen(155);
		// The enemy walks from 700 to 500 at 5 per frame and stops at its place. It fires nothing
		// while the 160-frame no-attack counter lasts.
		Assert.InRange(diren(0).px(), 500f, 501f);
		Assert.Equal(0, youxi.danmu_id);
		zhen(150);
		Assert.True(youxi.p_shuxing[0].hp < youxi.p_shuxing[0].zuidahp);
		meiyou_cuowu();
	}
}
