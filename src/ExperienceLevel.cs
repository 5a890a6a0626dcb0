using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class ExperienceLevel : MonoBehaviour {
	[Range(1,101)]
	public int maxLevel;
	[Range(0,100)]
	public int currentLevel;
	[Range(0,100)]
	public int nextLevel;
	[Range(0,1000)]
	public int pointsMultiplier; //10, 20, 30...
	[Range(0,1000)]
	public int pointsNextLevel;
	[Range(0,2000000)]
	public int totalPossiblePoints; //soma de todos os level * pointpermultiplier
	[Range(0,4950000)]
	public int currentPoints;
	[Range(0,4950000)]
	public int totalPoints; //total de pontos do ultimo level
	public int sum;//soma de todos os levels possiveis
	public XP[] xpArray;

	[SerializeField] List<XP> levelAndPoints;

	void Start () {
		
	}

	/// <summary>
	/// Rebuilds the whole table every frame, so currentLevel, nextLevel, pointsNextLevel and
	/// xpArray always overwrite any Inspector edits.
	/// </summary>
	void Update () { //CALCULAR TOTAL DE PONTOS E QUANTOS PONTOS FALTAM PARA CHEGAR NO PRÓXIMO LEVEL
		levelAndPoints = new List<XP>();

		sum = 0; //Reset the soma
		totalPoints = 0; //reset poinst

		//Atualizando a quantidade de pontos de acordo com o level atual
		for (int i = 0; i < maxLevel; i++) {
			totalPoints += i * pointsMultiplier;

			sum += i; 
			XP levelPoint = new XP();
			levelPoint.level = i;
			// Level i needs pointsMultiplier * (1+2+...+i) total points. With multiplier 10: level
			// 1 = 10, level 2 = 30, level 3 = 60.
			levelPoint.totalPointsToFinishLevel = i <= 0 ? 0 : sum * pointsMultiplier;

			levelAndPoints.Add(levelPoint);
			xpArray = levelAndPoints.Select(x => x).Where(x => currentPoints >= x.totalPointsToFinishLevel).ToArray(); // pegando os itens que estão abaixo do atual

			// The count of thresholds reached includes level 0. So 35 points with multiplier 10
			// gives 3 entries and level 2.
			currentLevel = xpArray.Length - 1; // -1 para pegar o index, já que o tamanho do array começa em 1

			// Equals (2*currentLevel+1)*pointsMultiplier. Level 2 with multiplier 10 gives 50.
			pointsNextLevel = (currentLevel + 1) * pointsMultiplier + currentLevel * pointsMultiplier;

			nextLevel = currentLevel + 1;
		}
	}
}
